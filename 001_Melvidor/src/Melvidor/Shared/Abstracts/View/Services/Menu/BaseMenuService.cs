/*
 * Backs the application's menu and preferences with getters and setters over the shared
 * ApplicationState.AppSettings object. Each setter that changes AppSettings writes the whole
 * object back through the injected ISettingsStore right after the change. Current values come from
 * ApplicationState, while the Default* methods read from the injected IAppSettings. The batch
 * setters take records separated by ';' with fields separated by ','. They apply every record in
 * memory first and save once at the end. Color and update queries return JSON strings built with
 * Newtonsoft.Json, and a few calls only forward a flag to TabState without saving anything.
 */
using System;
using System.Drawing;
using System.Linq;
using App.Telemetry.Cloud;
using AppSettingsDefaults;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Settings.Storage;
using WebBridge;
using Melvidor.State;
using Melvidor.State.Implementations;

namespace Melvidor.Shared.Abstracts.View.Services.Menu;

/// <summary>
/// Base for menu services; the bridge and service provider are handed on to BaseService, which
/// supplies ApplicationState, TabState and JsProxyAsync used below.
/// </summary>
public abstract class BaseMenuService : BaseService
{
    /// <summary>
    /// Source for the Default* getters only; the live values always come from
    /// ApplicationState.AppSettings.
    /// </summary>
    protected readonly IAppSettings AppSettingsDefaultValues;
    /// <summary>
    /// Store that persists the live AppSettings; every Serialize call writes the whole settings
    /// object, not just the changed field.
    /// </summary>
    protected readonly ISettingsStore AppSettingsSerializer;

    protected BaseMenuService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
    {
        // GetRequiredService throws InvalidOperationException if either service is not registered,
        // so construction fails early rather than leaving a null field.
        AppSettingsDefaultValues = serviceProvider.GetRequiredService<IAppSettings>();
        AppSettingsSerializer = serviceProvider.GetRequiredService<ISettingsStore>();
    }

    /// <summary>
    /// Only changes tab state; nothing is persisted, so the lock lasts only as long as the
    /// in-memory state.
    /// </summary>
    public void LockMenu(bool locked)
    {
        TabState.SetIsLocked(locked);
    }

    public void DontShowPopup(string id, bool hide)
    {
        // Find returns the first popup with a matching id, so only that entry is updated, and
        // ShouldShowPopup reads the same first entry, which keeps the two consistent.
        var popup = ApplicationState.AppSettings.Popups.Popup.Find(x => x.Id == id);
        if (popup is not null)
        {
            popup.Hidden = hide;
        }
        else
        {
            // An id seen for the first time gets a new entry, so a popup can be hidden before it
            // was ever recorded.
            ApplicationState.AppSettings.Popups.Popup.Add(new Popup
            {
                Id = id,
                Hidden = hide
            });
        }

        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    /// <summary>
    /// Expects records like "welcome,true;tips,False", which hide welcome and show tips.
    /// Convert.ToBoolean accepts "true" or "false" in any case. Any other text throws
    /// FormatException, and a record without a comma, including an empty input, throws
    /// IndexOutOfRangeException. A throw skips the final Serialize, so records applied earlier stay
    /// changed in memory but are not saved.
    /// </summary>
    public void DontShowPopups(string changes)
    {
        foreach (var change in changes.Split(';'))
        {
            var readyChange = change.Split(',');
            var id = readyChange[0];
            var value = Convert.ToBoolean(readyChange[1]);
            // If the same id appears twice in one call, both records hit the same entry and the
            // later value is the one kept.
            var popup = ApplicationState.AppSettings.Popups.Popup.Find(x => x.Id == id);
            if (popup is not null)
            {
                popup.Hidden = value;
            }
            else
            {
                ApplicationState.AppSettings.Popups.Popup.Add(new Popup
                {
                    Id = id,
                    Hidden = value
                });
            }
        }

        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    /// <summary>
    /// An id with no stored entry counts as visible, so popups are shown by default until a record
    /// marks them hidden.
    /// </summary>
    public bool ShouldShowPopup(string id)
    {
        var popup = ApplicationState.AppSettings.Popups.Popup.Find(x => x.Id == id);
        return popup is null || !popup.Hidden;
    }

    /// <summary>
    /// Returns a JSON string typed as object, e.g.
    /// {"doNotCheckStableUpdates":false,"doNotCheckBetaUpdates":true}.
    /// </summary>
    public object UpdatesSettings()
    {
        return JsonConvert.SerializeObject(new
        {
            doNotCheckStableUpdates = ApplicationState.AppSettings.DoNotCheckStableUpdates,
            doNotCheckBetaUpdates = ApplicationState.AppSettings.DoNotCheckBetaUpdates,
        });
    }

    /// <summary>
    /// Despite the "Check" in the method name, this stores the value into the DoNotCheckStableUpdates flag as
    /// given.
    /// </summary>
    public void ToggleCheckStableUpdates(bool value)
    {
        ApplicationState.AppSettings.DoNotCheckStableUpdates = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public void ToggleCheckBetaUpdates(bool value)
    {
        ApplicationState.AppSettings.DoNotCheckBetaUpdates = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }
    
    /// <summary>
    /// Sets both update flags and saves once, instead of two saves through the separate toggles.
    /// </summary>
    public void ChangeUpdatePopupVisibility(bool stable, bool beta)
    {
        ApplicationState.AppSettings.DoNotCheckStableUpdates = stable;
        ApplicationState.AppSettings.DoNotCheckBetaUpdates = beta;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    /// <summary>
    /// Same record format and failure behaviour as DontShowPopups, applied to the stripe list. For
    /// example, "promo,true" hides promo, or creates a hidden promo entry if none exists yet.
    /// </summary>
    public void HideStripes(string changes)
    {
        foreach (var change in changes.Split(';'))
        {
            var readyChange = change.Split(',');
            var id = readyChange[0];
            var value = Convert.ToBoolean(readyChange[1]);
            var stripe = ApplicationState.AppSettings.Stripes.Stripe.Find(x => x.Id == id);
            if (stripe is not null)
            {
                stripe.Hidden = value;
            }
            else
            {
                ApplicationState.AppSettings.Stripes.Stripe.Add(new Stripe
                {
                    Id = id,
                    Hidden = value
                });
            }
        }

        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    /// <summary>
    /// A stripe with no stored entry is shown; only an entry with Hidden set suppresses it.
    /// </summary>
    public bool ShouldShowStripe(string id)
    {
        var stripe = ApplicationState.AppSettings.Stripes.Stripe.Find(x => x.Id == id);
        return stripe is null || !stripe.Hidden;
    }

    /// <summary>
    /// This and the next three setters only forward the flag to TabState; AppSettings is not
    /// touched and nothing is serialized.
    /// </summary>
    public void SetUndoEnabled(bool isEnabled)
    {
        TabState.SetIsLoaded(isEnabled);
    }

    public void SetRedoEnabled(bool isEnabled)
    {
        TabState.SetIsModified(isEnabled);
    }

    public void SetModelMenuOptionsEnabled(bool isEnabled)
    {
        TabState.SetIsValid(isEnabled);
    }

    public void SetSupportMenuOptionsEnabled(bool isEnabled)
    {
        TabState.SetIsReady(isEnabled);
    }

    public bool DefaultAntiAliasing()
    {
        return AppSettingsDefaultValues.ShowGrid;
    }

    public void ToggleAntialias(bool antialias)
    {
        ApplicationState.AppSettings.Antialias = antialias;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public bool Antialias()
    {
        return ApplicationState.AppSettings.Antialias;
    }

    public int DefaultHistoryMemoryLimit()
    {
        return AppSettingsDefaultValues.GridSize;
    }

    public int HistoryMemoryLimit()
    {
        var defaultValue = 70;
        _ = ApplicationState.AppSettings.HistoryMemoryLimit;
        defaultValue = ApplicationState.AppSettings.HistoryMemoryLimit;
        return defaultValue;
    }

    public void UpdateHistoryMemoryLimit(int limit)
    {
        ApplicationState.AppSettings.HistoryMemoryLimit = limit;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public double DefaultSimplifyDistance()
    {
        return AppSettingsDefaultValues.Scale;
    }

    /// <summary>
    /// Never returns null despite the nullable type. A stored null yields 0.1, and a stored 0.25
    /// yields 0.25.
    /// </summary>
    public double? SimplifyDistance()
    {
        var value = 0.1;
        if (ApplicationState.AppSettings.SimplifyDistance is not null)
        {
            value = (double)ApplicationState.AppSettings.SimplifyDistance;
        }
        return value;
    }

    public void UpdateSimplifyDistance(double value)
    {
        ApplicationState.AppSettings.SimplifyDistance = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public void ToggleReportTxt(bool value)
    {
        ApplicationState.AppSettings.ReportTxt = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public bool ReportTxt()
    {
        return ApplicationState.AppSettings.ReportTxt;
    }

    public bool OcpLastSettings()
    {
        return ApplicationState.AppSettings.OcpLastSettings;
    }

    /// <summary>
    /// Reads from the user settings object rather than AppSettings, matching where
    /// ToggleUseCloudLastSettings writes the flag.
    /// </summary>
    public bool UseCloudLastSettings()
    {
        return ApplicationState.GetUserSettings().UseCloud;
    }

    public bool DoNotShowManageTypeSettings()
    {
        return ApplicationState.GetUserSettings().DoNotShowManageType;
    }

    public void ToggleOcpLastSettings(bool value)
    {
        ApplicationState.AppSettings.OcpLastSettings = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public void ToggleUseCloudLastSettings(bool value)
    {
        // The cloud flag is kept in the user settings, not AppSettings. After it is stored, the
        // bridge is told with its second flag set, and then a CloudUsageReporter is queued
        // through the settings saver.
        ApplicationState.GetUserSettings().UseCloud = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
        JsProxyAsync.SetUseCloud(value, true);
        ApplicationState.GetSettingsSaver().Save(new CloudUsageReporter(value));
    }

    public bool DefaultPreviewRenderDisabled()
    {
        return AppSettingsDefaultValues.ShowAxes;
    }

    public bool PreviewRenderDisabled()
    {
        return ApplicationState.AppSettings.PreviewRenderDisabled;
    }

    public void TogglePreviewRender(bool value)
    {
        ApplicationState.AppSettings.PreviewRenderDisabled = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public bool DefaultHistoryDisabled()
    {
        return AppSettingsDefaultValues.IsDarkTheme;
    }

    public bool HistoryDisabled()
    {
        return ApplicationState.AppSettings.HistoryDisabled;
    }

    public void ToggleHistory(bool value)
    {
        ApplicationState.AppSettings.HistoryDisabled = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public bool TransformControlsMove()
    {
        return ApplicationState.AppSettings.TransformControls.Move;
    }

    public void ToggleTransformControlsMove(bool value)
    {
        ApplicationState.AppSettings.TransformControls.Move = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public bool TransformControlsScale()
    {
        return ApplicationState.AppSettings.TransformControls.Scale;
    }

    public void ToggleTransformControlsScale(bool value)
    {
        ApplicationState.AppSettings.TransformControls.Scale = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public bool TransformControlsRotate()
    {
        return ApplicationState.AppSettings.TransformControls.Rotate;
    }

    public void ToggleTransformControlsRotate(bool value)
    {
        ApplicationState.AppSettings.TransformControls.Rotate = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public bool ViewOptionsOverhangs()
    {
        return ApplicationState.AppSettings.ViewOptions.Overhangs;
    }

    public void ToggleViewOptionsOverhangs(bool value)
    {
        ApplicationState.AppSettings.ViewOptions.Overhangs = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public bool ViewOptionsModelEdges()
    {
        return ApplicationState.AppSettings.ViewOptions.ModelEdges;
    }

    public void ToggleViewOptionsModelEdges(bool value)
    {
        ApplicationState.AppSettings.ViewOptions.ModelEdges = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public object GetAllColors()
    {
        // Returns every stored color as a JSON array in stored order, including ids that none of
        // the filtered getters below return.
        return JsonConvert.SerializeObject(ApplicationState.AppSettings.Colors.Color);
    }

    public object GetPreviewColors()
    {
        // Keeps ids below 20, negative ones included, sorted ascending; ids 20 to 39 go to
        // GetModelColors and 60 and up to GetSupportColors.
        var result = ApplicationState.AppSettings.Colors.Color
            .Where(x => x.Id < 20)
            .OrderBy(x => x.Id).ToList();

        return JsonConvert.SerializeObject(result);
    }

    public object GetModelColors()
    {
        var result = ApplicationState.AppSettings.Colors.Color
            .Where(x => x.Id >= 20 && x.Id < 40)
            .OrderBy(x => x.Id).ToList();

        return JsonConvert.SerializeObject(result);
    }

    public object GetSupportColors()
    {
        // No upper bound, so any id from 60 upward is returned here.
        var result = ApplicationState.AppSettings.Colors.Color
            .Where(x => x.Id >= 60)
            .OrderBy(x => x.Id).ToList();

        return JsonConvert.SerializeObject(result);
    }

    /// <summary>
    /// Expects records like "Seam,255,0,0;Model,10,20,30". Each record looks up the color entry
    /// tied to the named area and overwrites its red, green and blue values, then one Serialize
    /// saves the whole batch.
    /// </summary>
    public void ChangePreviewColors(string colors)
    {
        foreach (var color in colors.Split(';'))
        {
            var readyColor = color.Split(',');
            // The TryParse result is ignored. On failure colorArea keeps the enum's default value
            // and the switch runs on that. TryParse also accepts a numeric string in place of a
            // member name.
            Enum.TryParse(readyColor[0], out Settings.Implementations.MeshColorArea colorArea);
            // Maps each area to a fixed color id, e.g. Seam to id 4 and HybridSupport to id 18. An
            // area without a case yields null, and so does an id missing from the list, since
            // FirstOrDefault finds nothing.
            var newColor = colorArea switch
            {
                Settings.Implementations.MeshColorArea.Model => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 0),
                Settings.Implementations.MeshColorArea.Support => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 1),
                Settings.Implementations.MeshColorArea.Raft => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 2),
                Settings.Implementations.MeshColorArea.SmallContour => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 3),
                Settings.Implementations.MeshColorArea.Seam => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 4),
                Settings.Implementations.MeshColorArea.Pause => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 5),
                Settings.Implementations.MeshColorArea.ModelMaterialSupport => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 6),
                Settings.Implementations.MeshColorArea.HybridSupport => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 18),
                Settings.Implementations.MeshColorArea.UnselectedModel => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 20),
                Settings.Implementations.MeshColorArea.HoveredModel => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 21),
                Settings.Implementations.MeshColorArea.SelectedModel => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 22),
                Settings.Implementations.MeshColorArea.CollidedModel => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 23),
                Settings.Implementations.MeshColorArea.OutsidePlatformModel => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 24),
                Settings.Implementations.MeshColorArea.SelectedSupportModel => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 60),
                Settings.Implementations.MeshColorArea.UnselectedSupportModel => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 67),
                Settings.Implementations.MeshColorArea.UnselectedSupport => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 61),
                Settings.Implementations.MeshColorArea.HoveredSupport => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 62),
                Settings.Implementations.MeshColorArea.SelectedSupport => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 63),
                Settings.Implementations.MeshColorArea.HintSupport => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 64),
                Settings.Implementations.MeshColorArea.BridgeEnabledSupport => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 65),
                Settings.Implementations.MeshColorArea.BridgeDisabledSupport => ApplicationState.AppSettings.Colors.Color.FirstOrDefault(col => col.Id == 66),
                _ => null
            };
            // A null lookup skips the record quietly, so unknown areas and missing ids change
            // nothing and raise no error.
            if (newColor is not null)
            {
                // int.Parse throws on non-numeric text, and a record with fewer than four fields
                // throws IndexOutOfRangeException. Either way the final Serialize is skipped while
                // earlier records stay changed in memory. Values are stored as parsed without
                // clamping, so 300 is kept as 300.
                newColor.Red = int.Parse(readyColor[1]);
                newColor.Green = int.Parse(readyColor[2]);
                newColor.Blue = int.Parse(readyColor[3]);
            }
        }

        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }

    public bool DataFromAppSettingsFileWasSuccessfullyLoaded()
    {
        return AppSettingsSerializer.IsConfigured;
    }

    public void ResetAppSettings()
    {
        AppSettingsSerializer.CurrentSettings();
    }
}
