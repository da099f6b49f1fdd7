namespace RecentPrinters
{
    /// <summary>
    /// The file names RecentPrinterList reads by name (missing from the tree).
    /// </summary>
    internal static class Z_STRING
    {
        /// <summary>The text file of the last ten connected printers, one a line.</summary>
        public const string s_SolviTecLast10ConnectedPrinters = "SolviTecLast10ConnectedPrinters.txt";
    }
}
