namespace PrinterModes
{
    /// <summary>
    /// A printer's kind as the slicer reads it (PrinterBase.Mode): its extruders, its precision,
    /// the support it builds and where its points start. The printers name a single-head kind
    /// None, Single or MoveTop and the dual-head kind Dual; the support builder reads these as
    /// Standard and Extended, the extruder switch as Standard and ExtraHigh.
    /// </summary>
    public enum ProfileKind
    {
        None,
        Standard = None,
        Single = None,
        MoveTop = None,
        Dual,
        Extended = Dual,
        ExtraHigh = Dual,
        Cornerback
    }
}
