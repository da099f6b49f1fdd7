namespace mwJZYZg4ElLcsKPj0r6
{
    /// <summary>
    /// A printer's kind as the slicer reads it (PrinterBase.Mode): its extruders, its precision,
    /// the support it builds and where its points start.
    /// </summary>
    public enum ProfileKind
    {
        None,
        Standard,
        Single,
        Dual,
        Extended,
        ExtraHigh,
        MoveTop,
        Cornerback
    }
}
