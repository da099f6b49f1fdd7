namespace ClipType
{
    /// <summary>
    /// It defines how long the previous information should be displayed
    /// </summary>
    public enum SettingsScope
    {
        /// <summary>
        /// Next new information will replace the last
        /// </summary>
        None = 0x0,
    }
}
