namespace PrinterVariants
{
    /// <summary>
    /// A printer's chamber and speed variant (PrinterBase.Variant), which picks the support and
    /// contour generators. The printers name the two variants Default and Middle; the support
    /// infill factory reads them as Open and Closed, the contour printer as Fast and HighQuality.
    /// </summary>
    public enum ChamberMode
    {
        None,
        Default,
        Middle,
        Open = Default,
        Closed = Middle,
        Fast = Default,
        HighQuality = Middle
    }
}
