namespace Labels
{
    /// <summary>
    /// Keys of the fixed texts IApplicationContext.GetErrorText hands out: the tab labels (None for
    /// a tab without one, All for a tab over all printers) and the licence texts.
    /// </summary>
    public enum LabelKey
    {
        None,
        All,
        Melvidor,
        Home,
        Printer,
        Hub,
        Cloud,
        GNU_PART_OF,
        GNU_FULL,
        GNU_LESSER,
        CUSTOM,
        LIBPNG1_6_28,
        LIBPNG1_6_29,
        MS_EULA_CLI
    }
}
