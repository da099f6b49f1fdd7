namespace Melvidor.Shared.Abstracts.View.Services.Project
{
    /// <summary>
    /// Text the print settings page strips from nozzle and layer names.
    /// </summary>
    public static class BaseResources
    {
        /// <summary>
        /// Marks the low-adhesion variants; the page shows the name before it.
        /// </summary>
        public const string LowAdhesion = "Low adhesion";
    }
}
