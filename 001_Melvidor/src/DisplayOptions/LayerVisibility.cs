namespace DisplayOptions
{
    /// <summary>
    /// Options of displaying models
    /// </summary>
    public enum LayerVisibility
    {
        /// <summary>
        /// Visibility of a displayed model
        /// </summary>
        Visible = 1 << 0
    }
}
