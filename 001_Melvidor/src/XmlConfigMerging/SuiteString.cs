namespace XmlConfigMerging
{
    /// <summary>
    /// Element name and message used when shared profile sections are merged.
    /// </summary>
    public static class SuiteString
    {
        /// <summary>
        /// The infill section, merged like a setting item.
        /// </summary>
        public const string Infill = "Infill";

        public const string ConfigMergeExc = "A shared section sets a value that the section it is merged into sets differently.";
    }
}
