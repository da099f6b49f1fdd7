namespace DesktopTooltips 
{
    /// <summary>
    /// Standard is 0, so an unset value shows the base tooltips.
    /// </summary>
    public enum SelectionMode
    {
        /// <summary>
        /// Show base toolTips on Desktop
        /// </summary>
        Standard,
        /// <summary>
        /// Show all toolTips on Desktop
        /// </summary>
        All,
        /// <summary>
        /// Turn off support of Desktop toolTips
        /// </summary>
        None
    }
}
