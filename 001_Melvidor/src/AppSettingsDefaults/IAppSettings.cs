/*
 * Read-only view of the application's settings: language, autosave interval, view scale, grid and
 * axis display, theme and colours, grouped option objects, per-user settings and four lists of
 * integer IDs.
 */
using System.Collections.Generic;
using Melvidor.State.Implementations;

namespace AppSettingsDefaults
{
    public interface IAppSettings
    {
        string Language { get; }
        int AutoSaveMinutes { get; }
        double Scale { get; }
        bool ShowGrid { get; }
        bool ShowAxes { get; }
        int GridSize { get; }
        bool IsDarkTheme { get; }
        Colors Colors { get; }
        string Theme { get; }
        Popups Popups { get; }
        Stripes Stripes { get; }
        TransformControls TransformControls { get; }
        ViewOptions ViewOptions { get; }
        PerUserSettings UserSettings { get; }
        /// <summary>
        /// The ID lists are returned as List&lt;int&gt;, so callers can add or remove entries
        /// through the getter.
        /// </summary>
        List<int> RecentIds { get; }
        List<int> PinnedIds { get; }
        List<int> HiddenIds { get; }
        List<int> FavoriteIds { get; }
    }
}
