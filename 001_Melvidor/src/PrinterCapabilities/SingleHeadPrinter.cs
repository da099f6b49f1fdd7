namespace PrinterCapabilities
{
    /// <summary>
    /// Marks a printer with a single print head, which PrinterBase.IsSingleExtruder counts as single
    /// extruder whatever its profile kind.
    /// </summary>
    public interface SingleHeadPrinter
    {
    }
}
