namespace UbvLJsggyorXtfeo7lB
{
    /// <summary>
    /// A printer's chamber and speed variant (PrinterBase.Variant), which picks the support and
    /// contour generators.
    /// </summary>
    public enum ChamberMode
    {
        None,
        Default,
        Open,
        Closed,
        Fast,
        Middle,
        HighQuality
    }
}
