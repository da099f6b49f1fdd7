// Stand-in for the program's localized resource strings that the preview page service reads
// (Strings.*): their data is not in the tree. Each property returns its own key name; no table, no plain text.
public static partial class Strings
{
    /// <summary>
    /// Gives the key name whatever the current UI culture, where the localized lookup it stands in
    /// for gives that culture's text, so text shown or compared here is never translated.
    /// </summary>
    public static string AngularController_LoadPreviewMesh => nameof(AngularController_LoadPreviewMesh);

    public static string AngularController_LoadTempGlassCoverPreviewMesh => nameof(AngularController_LoadTempGlassCoverPreviewMesh);

    public static string AngularController_Preview_ => nameof(AngularController_Preview_);

    public static string AngularController_Preview_LayerReport => nameof(AngularController_Preview_LayerReport);

    public static string AngularController_Preview_OldInfill => nameof(AngularController_Preview_OldInfill);

    public static string AngularController_Progress_ => nameof(AngularController_Progress_);

    public static string AngularController_Progress_Computing => nameof(AngularController_Progress_Computing);

    public static string AngularController_Progress_DisplayPreview => nameof(AngularController_Progress_DisplayPreview);

    public static string AngularController_Progress_Duplicate_ => nameof(AngularController_Progress_Duplicate_);

    public static string AngularController_Progress_DuplicatingZCode => nameof(AngularController_Progress_DuplicatingZCode);

    public static string AngularController_Progress_Hide => nameof(AngularController_Progress_Hide);

    public static string AngularController_Progress_Layers => nameof(AngularController_Progress_Layers);

    public static string AngularController_Progress_Layers_Refresh => nameof(AngularController_Progress_Layers_Refresh);

    public static string AngularController_Progress_Part1_ => nameof(AngularController_Progress_Part1_);

    public static string AngularController_Progress_PreparingData => nameof(AngularController_Progress_PreparingData);

    public static string AngularController_Progress_Resin_Automatic_Support => nameof(AngularController_Progress_Resin_Automatic_Support);

    public static string AngularController_Progress_Slicing => nameof(AngularController_Progress_Slicing);

    public static string AngularController_Progress_Splitter => nameof(AngularController_Progress_Splitter);

    public static string AngularController_SlicingInfo => nameof(AngularController_SlicingInfo);

    public static string AngularController_SlicingInfo_SaveZCodeOneClick => nameof(AngularController_SlicingInfo_SaveZCodeOneClick);

    public static string AngularController_SlicingInfo_SendZCodeOneClick => nameof(AngularController_SlicingInfo_SendZCodeOneClick);

    public static string Controller_Report_FilamentLength => nameof(Controller_Report_FilamentLength);

    public static string Device_Print_days => nameof(Device_Print_days);

    public static string Device_Print_hours => nameof(Device_Print_hours);

    public static string Device_Print_minutes => nameof(Device_Print_minutes);

    public static string ExceptionErrorLevelWarning => nameof(ExceptionErrorLevelWarning);

    public static string Infill_Circles => nameof(Infill_Circles);

    public static string Infill_Solid => nameof(Infill_Solid);

    public static string Interface_ExceptionSourceOther => nameof(Interface_ExceptionSourceOther);

    public static string Interface_Infill_Density => nameof(Interface_Infill_Density);

    public static string Interface_Preview_Refreshing => nameof(Interface_Preview_Refreshing);

    public static string Interface_Settings_Dual => nameof(Interface_Settings_Dual);

    public static string Notice => nameof(Notice);
}
