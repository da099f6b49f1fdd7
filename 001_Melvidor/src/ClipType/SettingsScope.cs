namespace Clipping
{
    /// <summary>
    /// The boolean operation a clipping run performs on its subject and clip paths.
    /// </summary>
    public enum SettingsScope
    {
        /// <summary>
        /// No operation; the run gives no paths.
        /// </summary>
        None = 0x0,
        Intersection = 0x1,
        Union = 0x2,
        Difference = 0x3,
        Xor = 0x4,
    }
}
