/*
 * Drives one tab's slice-to-preview cycle, loading, duplicating and reporting, working on the
 * shared TabState and sending results to the Angular/JS side through JsProxyAsync. Slice starts a
 * background worker that builds a SlicingController, whose completion handler either starts
 * DisplayZCode or, for one-click runs, builds a layer plan and then saves, sends or uploads the
 * result. DisplayZCodePresent creates a mesh builder kept as the tab's validation report, wires
 * its progress, preview, report and layer events, builds the resin profile and then emits layer
 * commands or shows a message box. The flags IsOneClickSlice, IsGoToPreview and IsCloud are set by
 * the slice worker and read by the later callbacks and report builders. Pauses, duplication and
 * report JSON work on state left in TabState by these earlier steps.
 */
using PolygonSets;
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using App.FilamentProfiles;
using App.Mesh.Coloring;
using App.Resin.Printing;
using ByteEnumMessages;
using Events.Args;
using Geometry.OffsetExtensions;
using ItemKind;
using LayerGeometry;
using LayerSerialization;
using LayerSettings;
using Layers;
using LayerToolpath;
using LongGeometry;
using Materials;
using MeshColors;
using MeshGeneration;
using MeshModel;
using Messages.Index;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using ParallelSlicing;
using PathVisualization;
using PolygonGeometry;
using PrintEvents;
using Printing.Enums;
using PrintJobs;
using ProgressTracking;
using SliceData;
using ResinPlanning;
using Settings.Storage;
using SlicerControl;
using Slicing.Support;
using FdmDuplication;
using Validation.Models;
using WebBridge;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Data;
using ResinSupportGeneration;
using Melvidor.Notifications.Abstract;
using Melvidor.Printers.JsonSerializationClasses;
using Melvidor.Shared.Abstracts.Files;
using Melvidor.State.Implementations;
using Melvidor.Support;
using Melvidor.Threading.Enums;
using Melvidor.ZCode.Implementation.Calculators;

namespace Melvidor.Shared.Abstracts.View.Services.Project;

/// <summary>
/// Base for project preview services; subclasses supply LoadZCode's worker body and the message box
/// shown when preview rendering is disabled.
/// </summary>
public abstract class BaseProjectPreviewService : BaseService
{
    private readonly INotificationService _notificationService;
    private readonly IResinFileFormats _fileExtensionService;
    /// <summary>
    /// Stores AppSettings; TogglePostProcessingSuggestionsCollapsed uses it to persist the
    /// collapsed flag right after changing it.
    /// </summary>
    protected readonly ISettingsStore AppSettingsSerializer;
    protected readonly IRecentFiles RecentFiles;
    /// <summary>
    /// These three flags are written at the start of each slice worker and read later by the cancel
    /// handler, SlicerOnSlicingFinished and both report builders. They keep the values of the most
    /// recent slice until the next one begins.
    /// </summary>
    protected bool IsOneClickSlice;
    protected bool IsGoToPreview;
    protected bool IsCloud;

    /// <summary>
    /// Worker body for the public LoadZCode(string); it receives the path as the first element of
    /// an object[] in dw.Argument.
    /// </summary>
    protected abstract void LoadZCode(object sender, DoWorkEventArgs dw);

    public abstract void ShowPreviewMessageBox();

    /// <summary>
    /// GetRequiredService throws if a service is not registered, so a missing registration stops
    /// construction.
    /// </summary>
    protected BaseProjectPreviewService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) :
        base(jsProxyAsync, serviceProvider)
    {
        _notificationService = serviceProvider.GetRequiredService<INotificationService>();
        _fileExtensionService = serviceProvider.GetRequiredService<IResinFileFormats>();
        AppSettingsSerializer = serviceProvider.GetRequiredService<ISettingsStore>();
        RecentFiles = serviceProvider.GetRequiredService<IRecentFiles>();
    }

    /// <summary>
    /// Resets the tab's sliced output so that a new slice or load starts from an empty preview.
    /// </summary>
    public void ClearPreview()
    {
        TabState.ZCode = null;
        TabState.SetZCodeDocument(null);
        TabState.ResinLayers = null;
        // Slices are cleared only when automatic support is on; with it off they stay in TabState.
        if (TabState.Settings.AutomaticSupport)
        {
            TabState.Slices = null;
        }

        // If the archive file exists it is deleted. If deletion throws, the stored archive path is
        // set to null instead, so the tab no longer refers to that file even though it stays on
        // disk.
        if (File.Exists(TabState.GetArchivePath()))
        {
            try
            {
                File.Delete(TabState.GetArchivePath());
            }
            catch
            {
                TabState.SetArchivePath(null);
            }
        }

        TabState.SetPreviewImage(null);
        // An empty array rather than null, so later code can read ReplicateMoveVectors.Length and
        // Select over it without a null check.
        TabState.ReplicateMoveVectors = new Point3[0];
        TabState.SetResinProfile(null);
        TabState.SetValidationReport(null);
    }

    /// <summary>
    /// Starts slicing on a background worker. The string arguments choose the mode: a non-empty
    /// path, an sn with a name, or a deviceId makes it a one-click slice that saves, sends or
    /// uploads the result instead of only showing a preview.
    /// </summary>
    public void Slice(string material, string supportMaterial, string nozzleDiameter, string layerThickness,
        string path, string sn, string deviceId, string name, bool isPrintOnDevice)
    {
        // Up to three attempts are made to start the worker while Start returns null. The thread
        // sleeps 3000 ms after every attempt, including the one that succeeds, so this call blocks
        // for 3 to 9 seconds.
        int i = 0;
        int? taskId = null;
        while (taskId == null && i < 3)
        {
            taskId = Start(sliceWorker, null);
            i++;
            System.Threading.Thread.Sleep(3000);
        }

        // If all three attempts returned null, the progress display is hidden, because no worker
        // exists to hide it later.
        if (taskId == null)
        {
            JsProxyAsync.InvokeAngularJs(Strings.AngularController_Progress_,
                Strings.AngularController_Progress_Hide);
        }

        // Local worker method. It captures the Slice arguments and runs on the worker that Start
        // creates.
        void sliceWorker(object s, DoWorkEventArgs a)
        {
            bool aborted = false;
            // Example: path "" and deviceId null with no sn/name gives IsOneClickSlice false, and
            // IsGoToPreview false too because path is empty rather than null. Such a call reaches
            // mySlicer.Slice() unless isPrintOnDevice is set.
            IsOneClickSlice = !string.IsNullOrEmpty(path) || (!string.IsNullOrEmpty(sn) && !string.IsNullOrEmpty(name)) ||
                              !string.IsNullOrEmpty(deviceId);
            IsGoToPreview = path == null && string.IsNullOrEmpty(deviceId);
            IsCloud = !string.IsNullOrEmpty(deviceId);
            ReportProgress(Strings.AngularController_Progress_Splitter, 101);
            // Asks the archive for the slicer task's token source before slicing begins; the
            // returned value is not kept here.
            TabState.GetArchive().GetTokenSource(SolviTecTasks.Slicer);
            // Shared cancel handler for the slicer's cancel event and for cancellations found in
            // SlicingException. The captured aborted flag makes only its first call do anything,
            // even if both paths fire.
            Action<object, PrintErrorEventArgs> abortAction = (_, _) =>
            {
                if (aborted)
                {
                    return;
                }

                aborted = true;
                ReportProgress(string.Empty, -1);
                // A one-click slice only hides the progress display; it does not touch the slices
                // or refresh the layer panel.
                if (IsOneClickSlice)
                {
                    JsProxyAsync.InvokeAngularJs(Strings.AngularController_Progress_,
                        Strings.AngularController_Progress_Hide);
                    return;
                }

                // Slices are dropped unless the slicer reports them as already in its store, so a
                // partial result is not kept after a cancel.
                if (!TabState.GetMySlicer().AreSlicesInStore())
                {
                    TabState.Slices = null;
                }

                JsProxyAsync.InvokeAngularJs(Strings.AngularController_Progress_Layers, Strings.AngularController_Progress_Layers_Refresh, true);
                if (IsGoToPreview)
                {
                    JsProxyAsync.InvokeAngularJs(Strings.AngularController_Progress_,
                        Strings.AngularController_Progress_Hide);
                }
            }
            ;
            // The dual-material setting switches the slicer to RETRACT_ADVANCE mode; every other
            // material uses NORMAL.
            SlicingController.SlicerMode mode = material == Strings.Interface_Settings_Dual
                ? SlicingController.SlicerMode.RETRACT_ADVANCE
                : SlicingController.SlicerMode.NORMAL;
            try
            {
                SlicingController mySlicer = new(TabState, null)
                {
                    Mode = mode,
                };
                // The support material string goes to the slicer as its calibration JSON.
                mySlicer.SetCalibrationJson(supportMaterial);
                // The slicer is stored on the tab before its events are wired and before slicing
                // starts, so the cancel handler's GetMySlicer call and StopSlicing see this
                // instance.
                TabState.SetMySlicer(mySlicer);
                mySlicer.AddSliceCancelled((_, args) => { abortAction(_, args); });
                mySlicer.AddProgressChanged(SlicerOnSlicingProgressChanged);
                // Failures go through SlicingException together with the shared abort action, so a
                // cancellation wrapped in a failure is handled the same way as a direct cancel.
                mySlicer.AddSliceFailed((_, args) => { SlicingException(_, args, abortAction); });
                mySlicer.AddMessageBoxRequested(SlicingInfo);
                // Completion forwards the captured one-click targets, which decide the save, send
                // or upload step in SlicerOnSlicingFinished.
                mySlicer.AddSliceCompleted((_, args) =>
                {
                    SlicerOnSlicingFinished(args, path, sn, deviceId, name, isPrintOnDevice);
                });
                // All handlers are attached above, before either slicing call, so no event from
                // the run is missed. One-click, go-to-preview and print-on-device runs clear the
                // old preview first and slice with the given material, nozzle and layer-thickness
                // names.
                if ((IsOneClickSlice || IsGoToPreview) || isPrintOnDevice)
                {
                    ClearPreview();
                    mySlicer.OneClickSlice(material, supportMaterial, nozzleDiameter, layerThickness);
                }
                else
                {
                    mySlicer.Slice();
                }
            }
            catch (ModelBoundsException exception)
            {
                ReportProgress(string.Empty, -1);
                ShowMessageBox(40, null, exception.Message, false, Strings.Notice);
                JsProxyAsync.InvokeAngularJs(Strings.AngularController_Progress_,
                    Strings.AngularController_Progress_Hide);
            }
        }
    }

    /// <summary>
    /// Progress for the resin data-preparation step, reported under the part-one heading.
    /// </summary>
    protected void PrepareSupportDataProgressResin(int progress) => ReportProgress(Strings.AngularController_Progress_PreparingData, progress, Strings.AngularController_Progress_Part1_, Strings.AngularController_Progress_PreparingData, "");

    /// <summary>
    /// Progress for the resin automatic-support computation step, reported under the same part-one
    /// heading.
    /// </summary>
    protected void AutomaticSupportProgressResin(int progress) => ReportProgress(Strings.AngularController_Progress_Computing, progress, Strings.AngularController_Progress_Part1_,
                    Strings.AngularController_Progress_Resin_Automatic_Support);

    /// <summary>
    /// Asks the front end to run its one-click save flow for the given path once the slice has
    /// finished.
    /// </summary>
    protected void SaveOneClickZCode(string path) =>
        JsProxyAsync.InvokeAngularJs(Strings.AngularController_SlicingInfo, Strings.AngularController_SlicingInfo_SaveZCodeOneClick,
            path);

    /// <summary>
    /// Asks the front end to send the finished job to the device identified by sn and name.
    /// </summary>
    protected void SendOneClickZCode(string sn, string name) =>
        JsProxyAsync.InvokeAngularJs(Strings.AngularController_SlicingInfo, Strings.AngularController_SlicingInfo_SendZCodeOneClick, sn, name);

    /// <summary>
    /// Slicer message requests pass only an id; the box is shown with an empty text and the Notice
    /// title.
    /// </summary>
    protected void SlicingInfo(object sender, int messageBoxId)
    {
        ShowMessageBox(messageBoxId, null, string.Empty, false, Strings.Notice);
    }

    /// <summary>
    /// Handles a failed slice. An AggregateException is reduced to its first inner exception. A
    /// cancellation, wrapped or not, goes to abortAction and returns early, leaving
    /// TabState.Slicing as it is. Any other error goes to SlicingError and then clears Slicing.
    /// </summary>
    protected void SlicingException(object sender, PrintErrorEventArgs args, Action<object, PrintErrorEventArgs> abortAction)
    {
        ReportProgress(string.Empty, -1);
        if (args.GetError() is AggregateException exceptions)
        {
            // An AggregateException with no inner exceptions reports nothing and only clears
            // Slicing below.
            Exception? exception = exceptions.InnerExceptions.FirstOrDefault();
            if (exception != null)
            {
                if (exception is OperationCanceledException)
                {
                    abortAction(sender, args);
                    return;
                }

                SlicingError(exception);
            }
        }
        else
        {
            if (args.GetError() is OperationCanceledException)
            {
                abortAction(sender, args);
                return;
            }

            SlicingError(args.GetError());
        }

        TabState.Slicing = false;
    }

    /// <summary>
    /// Slicing progress is dropped once the slicer task is cancelled, so late progress events do
    /// not show the bar again after a stop.
    /// </summary>
    protected void SlicerOnSlicingProgressChanged(object sender, ProgressChangedEventArgs progressChangedEventArgs)
    {
        if (!TabState.GetArchive().IsCancelled(SolviTecTasks.Slicer))
        {
            ReportProgress(Strings.AngularController_Progress_Slicing, progressChangedEventArgs.ProgressPercentage,
                Strings.AngularController_Progress_Part1_, Strings.AngularController_Progress_Slicing);
        }
    }

    /// <summary>
    /// Reports a slicing error through the shared exception handler, hides the progress overlay and
    /// raises a notification for the tab.
    /// </summary>
    protected void SlicingError(Exception exception)
    {
        HandleException(this, new RunWorkerCompletedEventArgs(this, exception, false));
        JsProxyAsync.InvokeAngularJs(Strings.AngularController_Progress_, Strings.AngularController_Progress_Hide);
        // The user sees a generic source message unless the exception's Data contains the
        // warning-level key; only then is the exception's own message shown.
        string exceptionMessage = Strings.Interface_ExceptionSourceOther;
        if (exception.Data.Contains(Strings.ExceptionErrorLevelWarning))
        {
            exceptionMessage = exception.Message;
        }

        // The tab is looked up in GetWindowsById() by this tab's GetCurrentLayer() value. The same
        // lookup appears in SlicerOnSlicingFinished.
        _notificationService.SlicingExceptionNotification(
            Path.GetFileNameWithoutExtension(TabState.GetAppEnvironment().GetWindowsById()[TabState.GetCurrentLayer()].GetSettingsFilePath()),
            TabState.GetAppEnvironment().GetWindowsById()[TabState.GetCurrentLayer()].GetCurrentLayer(), exceptionMessage);
    }

    /// <summary>
    /// Stops the slicer task through the archive and clears the Slicing flag at once, without
    /// waiting for the worker to end.
    /// </summary>
    public void StopSlicing()
    {
        TabState.GetArchive().Stop(SolviTecTasks.Slicer);
        TabState.Slicing = false;
    }

    /// <summary>
    /// Completion handler of the slicer. It stores the job as both ZCode and ZCode document, marks
    /// the tab as edited, shows message box 17, and shows every collected warning in its own box
    /// 39.
    /// </summary>
    protected void SlicerOnSlicingFinished(PrintErrorEventArgs zCodeEventArgs, string path = null, string sn = null,
        string deviceId = null, string name = null, bool isPrintOnDevice = false)
    {
        TabState.ZCode = zCodeEventArgs.Job;
        TabState.SetZCodeDocument(zCodeEventArgs.Job);
        TabState.Slicing = false;
        // SetIsCancelled(true) is paired with SetTabTitleEdited(true) here and in the pause
        // methods, whenever the tab's content has changed.
        TabState.SetIsCancelled(true);
        JsProxyAsync.SetTabTitleEdited(true);
        ShowMessageBox(17, null, string.Empty, true, Strings.Notice);

        foreach (string warning in TabState.GetMessages())
        {
            ShowMessageBox(39, null, warning, false, Strings.Notice);
        }

        // A normal slice starts the preview display in the background. A one-click slice builds
        // only the layer plan, without rendering, and then runs the save, send or upload step.
        if (!IsOneClickSlice)
        {
            DisplayZCode(false);
        }
        else
        {
            // The mesh builder still reports progress and fires GenerateReport on completion, so
            // report data is filled in for one-click runs too.
            ProgressTask meshBuilder = CreateMeshBuilder();
            meshBuilder.AddProgressChanged((_, args) =>
                ReportProgress(Strings.AngularController_Progress_DisplayPreview, args.ProgressPercentage));
            meshBuilder.AddPrintProcessCompleted(GenerateReport);
            // SetInfill runs only when the header has an infill whose Id is not "5".
            if (TabState.ZCode?.Header.Infill != null)
            {
                if (TabState.ZCode.Header.Infill.Id != "5")
                {
                    SetInfill();
                }
            }

            // Support exposure is always disabled for the one-click plan, unlike
            // DisplayZCodePresent, which enables it for resin prints without hollowing.
            PrintJob printJob = new PrintJob();
            printJob.SetPrinter(TabState.ZCode);
            printJob.ResinLayers = TabState.ResinLayers;
            printJob.SetHardwareVersion(TabState.Printer.HardwareVersion);
            printJob.LayerThickness = TabState.Settings.LayerThickness;
            printJob.PrintingProfile = TabState.Settings.PrintingProfile;
            printJob.SetPauseLayers(TabState.GetLayerIndices());
            printJob.SetSupportExposureEnabled(false);
            printJob.SetOffset(TabState.Settings.Configuration.RB_Height);
            TabState.SetResinProfile(meshBuilder.BuildLayerPlan(printJob));
            // The targets are checked in order: a save path first, then an sn with a name, then a
            // cloud device. Only the first that matches runs.
            if (!string.IsNullOrEmpty(path))
            {
                SaveOneClickZCode(path);
            }
            else if (!string.IsNullOrEmpty(sn) && !string.IsNullOrEmpty(name))
            {
                // Print-on-device with an sn and a name fires the upload-success event with an
                // empty JSON object instead of the send step.
                if (isPrintOnDevice)
                {
                    JsProxyAsync.FireEvent("NativeHost.fileProvider.uploadSuccessAPI", "{}");
                }
                else
                {
                    SendOneClickZCode(sn, name);
                }
            }
            else if (IsCloud)
            {
                // Cloud runs fire the success or upload-success event with a JSON object holding
                // the deviceId.
                JsProxyAsync.FireEvent(
                    isPrintOnDevice ? "NativeHost.fileProvider.uploadSuccessAPI" : "NativeHost.fileProvider.success",
                    JsonConvert.SerializeObject(new { deviceId }));
            }
        }

        // The completion notification is raised only when the window currently shown is not this
        // tab's window, so a user working in another tab learns that slicing finished.
        if (ApplicationState.GetCurrentWindow().GetCurrentLayer() !=
            TabState.GetAppEnvironment().GetWindowsById()[TabState.GetCurrentLayer()].GetCurrentLayer())
        {
            _notificationService.SlicingCompletedNotification(
                Path.GetFileNameWithoutExtension(TabState.GetAppEnvironment().GetWindowsById()[TabState.GetCurrentLayer()].GetSettingsFilePath()),
                TabState.GetAppEnvironment().GetWindowsById()[TabState.GetCurrentLayer()].GetCurrentLayer());
        }
    }

    /// <summary>
    /// Builds the object that turns the sliced output into preview meshes, reports and a layer
    /// plan, using the colours from app settings.
    /// </summary>
    protected ProgressTask CreateMeshBuilder()
    {
        // Each configured colour becomes a ColoredMeshArea with its id and its alpha, red, green
        // and blue values.
        List<ColoredMeshArea> colors = ApplicationState.AppSettings.Colors.Color.Select(color =>
            new ColoredMeshArea(color.Id, color.Alpha, color.Red, color.Green, color.Blue)).ToList();
        // Resin printers get a ResinPrintPlanner built from the resin configuration; other
        // printers get a plain ProgressTask. Both use the mesh-builder task's token source and the
        // simplify distance.
        if (TabState.Printer.IsResin)
        {
            return new ResinPrintPlanner(TabState.GetArchive().GetTokenSource(SolviTecTasks.MeshBuilder),
                TabState.ResinConfiguration,
                GetSimplifyDistance(), colors);
        }
        else
        {
            // The hardware-compatibility flag is false when no ZCode is loaded, so the null check
            // comes before reading the header.
            return new ProgressTask(TabState.GetArchive().GetTokenSource(SolviTecTasks.MeshBuilder),
                TabState.ZCode != null && TabState.ZCode.Header.IsCompatibleHardware(), GetSimplifyDistance(),
                colors,
                TabState.Settings.HybridSupport);
        }
    }

    /// <summary>
    /// Completion handler of a mesh builder. It formats the print time and hands off to the resin
    /// or FDM report builder.
    /// </summary>
    protected void GenerateReport(object sender, SliceProgressEventArgs args)
    {
        ReportProgress(string.Empty, -1);
        // GetPercentComplete is taken as a number of seconds and cast to int, so fractions are
        // dropped. Example: 93784 gives 1 day, 2 hours, 3 minutes, and the days part is added only
        // when it is above zero.
        TimeSpan printTime = new(0, 0, (int)args.GetPercentComplete());
        List<string> timeStr = new();
        if (printTime.Days > 0)
        {
            timeStr.Add(printTime.Days + Strings.Device_Print_days);
        }

        timeStr.Add(printTime.Hours + Strings.Device_Print_hours);
        timeStr.Add(printTime.Minutes + Strings.Device_Print_minutes);
        FilamentProfile? support = null;
        // Support usage is looked up only if the usage dictionary has a Support entry; without
        // one, support stays null and the FDM report writes empty or zero support values.
        if (args.GetFilamentUsages().ContainsKey(FilamentType.Support))
        {
            support = args.GetFilamentUsages()[FilamentType.Support];
        }

        // When the tab reports itself initialized, no report is built; the time strings and
        // support lookup above are then unused.
        if (TabState.GetIsInitialized())
        {
            return;
        }

        if (TabState.Printer.IsResin)
        {
            GenerateReportResin(args, TabState.GetIsExportReady(), timeStr);
        }
        else
        {
            GenerateReportFdm(args, TabState.GetIsExportReady(), timeStr, support);
        }
    }

    /// <summary>
    /// Starts the subclass's LoadZCode worker with the path wrapped in an object[].
    /// </summary>
    public void LoadZCode(string path)
    {
        object[] args = { path };
        Start(LoadZCode, args);
    }

    /// <summary>
    /// Picks the material group by the profile's dual and external flags: dual+external "mg3", dual
    /// "mg2", single+external "mg4", single "mg1". Returns null if no group has that Id.
    /// </summary>
    protected IMaterialGroup? SetMaterialGroup(IPrintingProfile printingProfile)
    {
        if (printingProfile.IsDual)
        {
            if (printingProfile.IsExternal)
            {
                return TabState.Settings.MaterialGroups.FirstOrDefault(m => m.Id == "mg3");
            }

            return TabState.Settings.MaterialGroups.FirstOrDefault(m => m.Id == "mg2");
        }
        else
        {
            if (printingProfile.IsExternal)
            {
                return TabState.Settings.MaterialGroups.FirstOrDefault(m => m.Id == "mg4");
            }

            return TabState.Settings.MaterialGroups.FirstOrDefault(m => m.Id == "mg1");
        }
    }

    /// <summary>
    /// Runs DisplayZCodePresent through StartNew with isFromFile wrapped in an object[].
    /// </summary>
    public void DisplayZCode(bool isFromFile)
    {
        object[] args = { isFromFile };
        StartNew(DisplayZCode, args);
    }

    /// <summary>
    /// Worker entry; unpacks the flag that the public DisplayZCode overload or DuplicateZCode
    /// placed first in the argument array.
    /// </summary>
    protected void DisplayZCode(object sender, DoWorkEventArgs dw)
    {
        bool isFromFile = (bool)((object[])dw.Argument)[0];
        DisplayZCodePresent(isFromFile);
    }

    /// <summary>
    /// Builds and shows the preview for the current tab. It returns at once when there is neither a
    /// ZCode nor resin layers to show.
    /// </summary>
    protected void DisplayZCodePresent(bool isFromFile)
    {
        if (TabState.ZCode == null && TabState.ResinLayers == null)
        {
            return;
        }

        // A preview loaded from file is marked export-ready; a freshly sliced one is not. Report
        // builders later read this back as isFromFile.
        TabState.SetIsExportReady(isFromFile);
        TabState.Slicing = true;
        ReportProgress(Strings.AngularController_Progress_DisplayPreview, 0);
        // For a freshly sliced resin print, the settings configuration is loaded and prepared
        // before the mesh builder reads the resin configuration.
        if (TabState.Printer.IsResin && !isFromFile)
        {
            TabState.Settings.LoadAndPrepareConfig();
        }

        // Only a freshly sliced resin print with hollowing off sends its models and supports
        // straight to the view as meshes; every other case shows only the mesh builder's output.
        bool isResinWithoutHollow = TabState.Printer.IsResin
                                    && !TabState.ResinConfiguration.EnableHollow && !isFromFile;

        // The new mesh builder is stored as the validation report; the event handlers and the
        // layer-plan build below all work on it.
        TabState.SetValidationReport(CreateMeshBuilder());
        if (isResinWithoutHollow)
        {
            List<Point3> vertices = null;
            List<TriangleIndices> triangles = null;
            // Scale factors are stored as percentages, so 110 becomes 1.1.
            float scaleX = TabState.ResinConfiguration.ModelAutoScaleFactorX / 100.0f;
            float scaleY = TabState.ResinConfiguration.ModelAutoScaleFactorY / 100.0f;
            float scaleZ = TabState.ResinConfiguration.ModelAutoScaleFactorZ / 100.0f;
            // dX and dY keep the scaling centred on the build platform. Example: platform X of 200
            // and scale 1.1 give dX = 10, so x = 100 maps to 110 - 10 = 100 and the centre stays
            // put.
            double dX = (scaleX - 1.0) * (TabState.Printer.BuildPlatform().X / 2.0);
            double dY = (scaleY - 1.0) * (TabState.Printer.BuildPlatform().Y / 2.0);
            foreach (Model3 model in TabState.Models)
            {
                Model3 transformedModel = model.GetTransformedModel(true, true, true);
                bool isLiftEnable = TabState.ResinConfiguration.ShouldLiftModel;
                if (isLiftEnable)
                {
                    // Lifting moves every vertex so the model's lowest point sits at the lift
                    // height. Example: lift height 5 and minimum Z 0.2 add 4.8 to each Z.
                    double liftDistance = TabState.ResinConfiguration.LiftModelHeight - transformedModel.MeshMinPoint.Z;
                    foreach (Point3 point in transformedModel.Vertices)
                    {
                        point.Z += liftDistance;
                    }
                }

                // Scaling is skipped when all three factors are within 0.001 of 1.
                if (Math.Abs(scaleX - 1.0) > 0.001 || Math.Abs(scaleY - 1.0) > 0.001 ||
                    Math.Abs(scaleZ - 1.0) > 0.001)
                {
                    foreach (Point3 point in transformedModel.Vertices)
                    {
                        point.X = point.X * scaleX - dX;
                        point.Y = point.Y * scaleY - dY;
                        point.Z = point.Z * scaleZ;
                    }
                }

                // The first transformed model's own vertex and triangle lists become the
                // accumulators, and later models are appended to them.
                if (vertices == null)
                {
                    vertices = transformedModel.Vertices;
                    triangles = transformedModel.Triangles;
                }
                else
                {
                    // Triangle indices of each later model are shifted by the vertices already
                    // collected. Example: after an 8-vertex model, triangle (0,1,2) becomes
                    // (8,9,10). The shift changes that model's own triangle objects.
                    int startOffset = vertices.Count;
                    foreach (TriangleIndices triangle in transformedModel.Triangles)
                    {
                        triangle.V1 += startOffset;
                        triangle.V2 += startOffset;
                        triangle.V3 += startOffset;
                    }

                    vertices.AddRange(transformedModel.Vertices);
                    triangles.AddRange(transformedModel.Triangles);
                }
            }

            // When empty layers were removed at the bottom, the merged mesh is lowered by their
            // height so it lines up with the remaining layers. vertices is null when there are no
            // models.
            if (Math.Abs(TabState.ResinRemovedEmptyLayersHeight) > 0.001 && vertices != null)
            {
                foreach (Point3 point3 in vertices)
                {
                    point3.Z -= TabState.ResinRemovedEmptyLayersHeight;
                }
            }

            System.Drawing.Color? mColor = PathColorPalette.GetOutlineColor(ContourType.ModelContour, false);
            // The model colour is sent with the replicate move vectors as X/Y pairs, so the front
            // end can draw each duplicate. The primary colour is used when the palette has no
            // model contour colour.
            string modelColor = JsonConvert.SerializeObject(new
            {
                color = PathColorPalette.ColorToString(mColor ?? PathColorPalette.PrimaryColor),
                ModelMoveVectors = TabState.ReplicateMoveVectors.Select(m => new { X = m.X, Y = m.Y })
            });
            ShowModel(Strings.AngularController_Progress_, vertices, triangles, modelColor);
            mColor = PathColorPalette.GetOutlineColor(ContourType.SupportContour, false);
            string sColor = PathColorPalette.ColorToString(mColor ?? PathColorPalette.SecondaryColor);
            // Each manual support gets the same scaling and lowering as the models. Its points are
            // copied into new lists here, so manualSupport.Points is not changed.
            foreach (SupportGeneratorBase manualSupport in TabState.ResinSupports.Supports)
            {
                List<Point3> points = manualSupport.Points;
                if (Math.Abs(scaleX - 1.0) > 0.001 || Math.Abs(scaleY - 1.0) > 0.001 ||
                    Math.Abs(scaleZ - 1.0) > 0.001)
                {
                    List<Point3> scaledPoints = new(points.Count);
                    foreach (Point3 point in points)
                    {
                        scaledPoints.Add(new Point3(point.X * scaleX - dX, point.Y * scaleY - dY,
                            point.Z * scaleZ));
                    }

                    points = scaledPoints;
                }

                if (Math.Abs(TabState.ResinRemovedEmptyLayersHeight) > 0.001)
                {
                    points = points.Select(s => new Point3(s.X, s.Y,
                        s.Z - TabState.ResinRemovedEmptyLayersHeight)).ToList();
                }

                SupportModel supportModel = manualSupport.GetSupportModel();
                supportModel.ReplicateMoveVectors = TabState.ReplicateMoveVectors.Select(m => new { X = m.X, Y = m.Y });
                supportModel.Color = sColor;
                ShowSupports(Strings.AngularController_Progress_, points, manualSupport.TriangleIndices, supportModel);
            }

            // Secondary supports are swept into a mesh, and a mesh is shown only if it has both
            // points and triangles.
            foreach (SupportSpec manualSupportBlend in TabState.ResinSupports.SecondarySupports)
            {
                Extruder blend = new Extruder();
                MeshData2 model = blend.SweepAlongPath(manualSupportBlend);
                if (model.GetPoints().Any() && model.GetTriangles().Any())
                {
                    SupportModel supportModel = manualSupportBlend.CreateModel();
                    supportModel.ReplicateMoveVectors =
                        TabState.ReplicateMoveVectors.Select(m => new { X = m.X, Y = m.Y });
                    supportModel.Color = sColor;
                    ShowSupports(Strings.AngularController_Progress_, model.GetPoints(), model.GetTriangles(), supportModel);
                }
            }
        }

        // Handlers are attached to the stored validation report after the direct model display and
        // before BuildLayerPlan, so its progress, preview and report events reach these handlers.
        TabState.GetValidationReport().AddProgressChanged((_, args) =>
            ReportProgress(Strings.AngularController_Progress_DisplayPreview, args.ProgressPercentage));
        TabState.GetValidationReport().AddPrintProcessCompleted(GenerateReport);
        // Preview data arrives either as a point-layer mesh or as slice polygons; each goes to its
        // own display method.
        TabState.GetValidationReport().AddPreviewDataReady((_, args) =>
        {
            if (args.GetHeader() is PointLayer previewMesh)
            {
                DisplayPreviewMesh(previewMesh, Strings.AngularController_LoadPreviewMesh);
                return;
            }

            if (args.GetHeader() is SliceSettings previewPolygons)
            {
                DisplayPreviewPolygons(previewPolygons);
            }
        });
        // When the report is complete, a "fan.bed.infill" string from the ZCode header goes to the
        // front end, the replicate info event fires, and the validation report is set to null.
        // This handler reads ZCode.Header without a null check.
        TabState.GetValidationReport().AddGenerateReportCompleted((_, args) =>
        {
            ReportProgress(string.Empty, -1);
            string jsonStr1 =
                $"{TabState.ZCode.Header.GetFanSpeed()}.{TabState.ZCode.Header.GetBedTemperature()}.{TabState.ZCode.Header.GetInfillMode()}";
            JsProxyAsync.FireEvent("NativeHost.report.finishAPI",
                JsonConvert.SerializeObject(jsonStr1));
            JsProxyAsync.FireEvent(SolviTecJsEvents.ReplicateInfo, "{}");
            TabState.SetValidationReport(null);
        });
        TabState.GetValidationReport().AddLayerReportReady(DisplayLayerReport);
        JsProxyAsync.FocusActiveBrowser();

        if (TabState.ZCode?.Header.Infill != null)
        {
            if (TabState.ZCode.Header.Infill.Id != "5")
            {
                SetInfill();
            }
        }

        PrintJob printJob = new PrintJob();
        printJob.SetPrinter(TabState.ZCode);
        printJob.ResinLayers = TabState.ResinLayers;
        printJob.SetHardwareVersion(TabState.Printer.HardwareVersion);
        printJob.LayerThickness = TabState.Settings.LayerThickness;
        printJob.PrintingProfile = TabState.Settings.PrintingProfile;
        printJob.SetPauseLayers(TabState.GetLayerIndices());
        // Support exposure in the plan is enabled only for the freshly sliced, non-hollow resin
        // case found above.
        printJob.SetSupportExposureEnabled(isResinWithoutHollow);
        printJob.SetOffset(TabState.Settings.Configuration.RB_Height);
        TabState.SetResinProfile(TabState.GetValidationReport().BuildLayerPlan(printJob));
        // With preview rendering disabled, the finish event fires at once and the subclass's
        // message box is shown. Otherwise the builder emits its layer commands for rendering.
        if (ApplicationState.AppSettings.PreviewRenderDisabled)
        {
            string jsonStr1 =
                $"{TabState.ZCode?.Header.GetFanSpeed()}.{TabState.ZCode?.Header.GetBedTemperature()}.{TabState.ZCode?.Header.GetInfillMode()}";
            JsProxyAsync.FireEvent("NativeHost.report.finishAPI", JsonConvert.SerializeObject(jsonStr1));
            ShowPreviewMessageBox();
        }
        else
        {
            TabState.GetValidationReport().EmitLayerCommands();
        }

        TabState.Slicing = false;
        if (TabState.GetArchive().IsCancelled(SolviTecTasks.MeshBuilder))
        {
            ReportProgress(string.Empty, -1);
        }

        // Layer settings are rebuilt after every display; DuplicateZCode and GetDuplicateData
        // depend on them.
        TabState.SetLayerSettings(null);
        if (TabState.Printer.IsResin)
        {
            // Resin printers get a LayerSlicer over the original resin layers.
            TabState.SetLayerSettings(new LayerSlicer(TabState.Printer, TabState.OriginalResinLayers));
        }
        else if (TabState.Printer.IsResin || (TabState.ZCode != null && TabState.ZCode.GetLayers()
                .TakeWhile(cmd => (cmd as IndexMessage)?.GetIndex() != 2).Any(cmd => cmd is ByteEnumMessage)))
        {
            TabState.SetLayerSettings(new LayerGenerator(TabState.GetZCodeDocument(), TabState.Configuration.ShrinkageCompensation,
                TabState));
        }
        else
        {
            JsProxyAsync.InvokeAngularJs(Strings.AngularController_Progress_, Strings.AngularController_Progress_Hide,
                false);
        }
    }

    /// <summary>
    /// Sends one layer's statistics to the front end as JSON. Only LayerSlice senders are handled;
    /// any other sender is ignored.
    /// </summary>
    private void DisplayLayerReport(object? sender, SliceProgressEventArgs args)
    {
        if (sender is not LayerSlice layer)
        {
            return;
        }

        FilamentProfile? support = layer.GetFilamentSettings().ContainsKey(FilamentType.Support)
            ? layer.GetFilamentSettings()[FilamentType.Support]
            : null;
        // GetFeedRate is taken as seconds of print time and formatted like the whole-print time in
        // GenerateReport.
        TimeSpan printTime = new(0, 0, (int)layer.GetFeedRate());
        List<string> timeStr = new();
        if (printTime.Days > 0)
        {
            timeStr.Add(printTime.Days + Strings.Device_Print_days);
        }

        timeStr.Add(printTime.Hours + Strings.Device_Print_hours);
        timeStr.Add(printTime.Minutes + Strings.Device_Print_minutes);
        // A layer thickness of 0 is replaced in place by the configured slice thickness before
        // zPosition is worked out.
        if (Math.Abs(layer.LayerThickness) < 0.0001)
        {
            layer.LayerThickness = TabState.Configuration.SliceThickness;
        }

        // The Material entry must be present; the dictionary indexer throws KeyNotFoundException
        // otherwise.
        FilamentProfile material = layer.GetFilamentSettings()[FilamentType.Material];
        // zPosition is 0 when the layer has no height, else height plus thickness. Example:
        // ZHeight 1.2 and thickness 0.1 give 1.3.
        double? zPosition = layer.ZHeight == null ? 0d : layer.ZHeight + layer.LayerThickness;
        JsProxyAsync.InvokeAngularJs(Strings.AngularController_Progress_, Strings.AngularController_Preview_LayerReport,
            JsonConvert.SerializeObject(new
            {
                layerNumber = layer.GetLayerIndex(),
                zPosition,
                printTime = string.Join(", ", timeStr),
                materialLength = material.GetCoefficient1().ToString(Strings.Controller_Report_FilamentLength),
                materialWeight = Math.Round(material.GetCoefficient2()),
                materialVolume = material.GetCoefficient3(),
                materialSpoolWeight = material.GetCoefficient4(),
                supportLength = support?.GetCoefficient1().ToString(Strings.Controller_Report_FilamentLength) ?? string.Empty,
                supportWeight = support != null ? Math.Round(support.GetCoefficient2()) : 0.0,
                supportVolume = support != null ? Math.Round(support.GetCoefficient3()) : 0.0,
                supportSpoolWeight = support?.GetCoefficient4() ?? 0.0
            }));
    }

    /// <summary>
    /// Fills the tab's FDM report object and, for normal slices, sends it to the front end. The
    /// object is created once and reused, so fields not set on a given call keep their earlier
    /// values.
    /// </summary>
    protected void GenerateReportFdm(SliceProgressEventArgs args, bool isFromFile, List<string> timeStr,
        FilamentProfile support)
    {
        if (TabState.GetReportJson() == null)
        {
            TabState.SetReportJson(new ReportToJson());
        }

        // MaxLayer is set from GetCurrentLayer and MinLayer from GetTotalLayers.
        TabState.GetReportJson().MaxLayer = args.GetCurrentLayer();
        TabState.GetReportJson().MinLayer = args.GetTotalLayers();
        TabState.GetReportJson().PrintTime = string.Join(", ", timeStr);
        TabState.GetReportJson().MaterialLength =
            args.GetFilamentUsages()[FilamentType.Material].GetCoefficient1().ToString(Strings
                .Controller_Report_FilamentLength);
        TabState.GetReportJson().MaterialWeight =
            Math.Round(args.GetFilamentUsages()[FilamentType.Material].GetCoefficient2());
        TabState.GetReportJson().MaterialVolume =
            Math.Round(args.GetFilamentUsages()[FilamentType.Material].GetCoefficient3());
        TabState.GetReportJson().MaterialSpoolWeight =
            args.GetFilamentUsages()[FilamentType.Material].GetCoefficient4();
        TabState.GetReportJson().SupportLength =
            support?.GetCoefficient1().ToString(Strings.Controller_Report_FilamentLength) ?? "";
        TabState.GetReportJson().SupportWeight = support != null ? Math.Round(support.GetCoefficient2()) : 0.0;
        TabState.GetReportJson().SupportVolume = support != null ? Math.Round(support.GetCoefficient3()) : 0.0;
        TabState.GetReportJson().SupportSpoolWeight = support?.GetCoefficient4() ?? 0.0;

        // Print settings are copied only for freshly sliced jobs; files loaded from disk report
        // just the usage and time values above. Inside this block isFromFile is false, so XyGap
        // and SupportDensity always take the settings values.
        if (!isFromFile)
        {
            TabState.GetReportJson().Printer = TabState.Printer.Company + ", " + TabState.Printer.Model;
            TabState.GetReportJson().SupportAngle = $"{args.GetExtruderIndex()}°";
            TabState.GetReportJson().XyGap = isFromFile ? default(double?) : TabState.Settings.XyGap;
            TabState.GetReportJson().ZGap = TabState.Settings.ZGap;
            TabState.GetReportJson().SupportDensity = isFromFile ? default(float?) : TabState.Settings.SupportDensity;
            TabState.GetReportJson().MaterialType =
                args.PrintingProfile != null ? args.PrintingProfile.Name : "";
            TabState.GetReportJson().MaterialId =
                args.PrintingProfile != null ? args.PrintingProfile.Id.Split('_').First() : "";
            TabState.GetReportJson().Infill = args.Infill != null ? args.Infill.Name : "";
            TabState.GetReportJson().Quality = args.Quality != null ? args.Quality.Name : "";
            TabState.GetReportJson().NozzleDiameter = TabState.Settings.NozzleDiameter.Name;
            TabState.GetReportJson().LayerThickness = args.LayerThickness != null ? args.LayerThickness.Name : "";
            TabState.GetReportJson().SeamTypeId = TabState.Settings.SeamType;
            TabState.GetReportJson().SeamType = TabState.Settings.SeamTypes[TabState.Settings.SeamType];
            TabState.GetReportJson().AvoidOverhangs = TabState.Settings.AvoidOverhangs;
            TabState.GetReportJson().SeamPointX = TabState.Settings.SeamPointX;
            TabState.GetReportJson().SeamPointY = TabState.Settings.SeamPointY;
            TabState.GetReportJson().FanSpeed = TabState.Settings.FanSpeed;
            TabState.GetReportJson().AutomaticFanSpeedEnabled = TabState.Settings.AutomaticFanSpeedEnabled;
            TabState.GetReportJson().FlowRatio = TabState.Settings.FlowRatio;
            TabState.GetReportJson().TopInfill = (int)TabState.Settings.TopInfill;
            TabState.GetReportJson().BottomInfill = (int)TabState.Settings.BottomInfill;
            TabState.GetReportJson().ExtruderTemperature = (int)TabState.Settings.ExtruderTemperature;
            TabState.GetReportJson().PlatformTemperature = (int)TabState.Settings.PlatformTemperature;
            TabState.GetReportJson().ChamberTemperature = (int)TabState.Settings.ChamberTemperature;
            TabState.GetReportJson().PrintSpeed = TabState.Settings.PrintSpeed;
            TabState.GetReportJson().RetractionSpeed = (int)TabState.Settings.RetractionSpeed;
            TabState.GetReportJson().RetractionDistance = TabState.Settings.RetractionDistance;
            TabState.GetReportJson().FirstLayerGap =
                TabState.Settings.FirstLayerGap + TabState.Settings.GetSliceThickness();
            TabState.GetReportJson().SupportTemperature = TabState.Settings.SupportTemperature;
            TabState.GetReportJson().AntiWarpingRing = TabState.Settings.AntiWarpingRing;
            TabState.GetReportJson().SupportPrintSpeed = TabState.Settings.SupportPrintSpeed;
            TabState.GetReportJson().SupportFlowRatio = TabState.Settings.SupportFlowRatio;
            TabState.GetReportJson().SupportSurfaceLayers = TabState.Settings.SupportSurfaceLayers;
            TabState.GetReportJson().SupportSurfaceDensity = TabState.Settings.SupportSurfaceDensity;
            TabState.GetReportJson().HybridSupport = TabState.Settings.HybridSupport;
            TabState.GetReportJson().SupportBottoms = TabState.Settings.SupportBottoms;
            TabState.GetReportJson().SupportBottomDensity = TabState.Settings.SupportBottomDensity;
            TabState.GetReportJson().OffsetsOuterContours = TabState.Settings.OffsetsOuterContours;
            TabState.GetReportJson().OffsetsInnerContours = TabState.Settings.OffsetsInnerContours;
            TabState.GetReportJson().InnerContoursOffset = TabState.Settings.InnerContoursOffset;
            TabState.GetReportJson().SupportLite = TabState.Settings.SupportLite;
            TabState.GetReportJson().Bridges = TabState.Settings.Bridges;
            TabState.GetReportJson().SupportOffset = TabState.Settings.SupportOffset;
            TabState.GetReportJson().SurfaceLayersTop = TabState.Settings.SurfaceLayersTop.Name;
            TabState.GetReportJson().SurfaceLayersBottom = TabState.Settings.SurfaceLayersBottom.Name;
            TabState.GetReportJson().PrintBottom = TabState.Settings.PrintBottom;
            TabState.GetReportJson().ShellSpiral = TabState.Settings.ShellSpiral;
            // -1 is reported as the outer wall count when concentric infill is on.
            TabState.GetReportJson().OuterWallsNumber =
                TabState.Settings.ConcentricInfill ? -1 : TabState.Settings.OuterWallsNumber;
            TabState.GetReportJson().MaterialGroup = TabState.Settings.MaterialGroup.Id;
            TabState.GetReportJson().IsAdvanced = TabState.Settings.IsAdvanced;
            TabState.GetReportJson().AutomaticSupport = TabState.Settings.AutomaticSupport;
            TabState.GetReportJson().TemperatureStabilization = TabState.Settings.TemperatureStabilization;
            TabState.GetReportJson().TemperatureStabilizationTime = TabState.Settings.TemperatureStabilizationTime;
            TabState.GetReportJson().CoolingTower = TabState.Settings.CoolingTower;
            TabState.GetReportJson().PrintThinWalls = TabState.Settings.PrintThinWalls;
            TabState.GetReportJson().ConcentricInfill = TabState.Settings.ConcentricInfill;
            TabState.GetReportJson().AutoScaleModelsEnabled = TabState.Settings.AutoScaleModelsEnabled;
            TabState.GetReportJson().ModelAutoScaleX = TabState.Settings.ModelAutoScaleX;
            TabState.GetReportJson().ModelAutoScaleY = TabState.Settings.ModelAutoScaleY;
            TabState.GetReportJson().ModelAutoScaleZ = TabState.Settings.ModelAutoScaleZ;
            TabState.GetReportJson().IsMetalMaterial = TabState.Settings.PrintingProfile.IsMetal;
            // The header's support flag is read as text. An empty flag clears both support
            // material fields; otherwise it goes through int.Parse, which throws on non-numeric
            // text, and is looked up in SupportMaterials, with unknown ids clearing the fields.
            if (string.IsNullOrEmpty(TabState.ZCode.Header.GetSupportFlag().ToString()))
            {
                TabState.GetReportJson().SupportMaterial = null;
                TabState.GetReportJson().SupportMaterialId = null;
            }
            else
            {
                int supportMaterialId = int.Parse(TabState.ZCode.Header.GetSupportFlag().ToString());
                if (TabState.Settings.SupportMaterials.ContainsKey(supportMaterialId))
                {
                    TabState.GetReportJson().SupportMaterial = TabState.Settings.SupportMaterials[supportMaterialId];
                    TabState.GetReportJson().SupportMaterialId = supportMaterialId;
                }
                else
                {
                    TabState.GetReportJson().SupportMaterial = null;
                    TabState.GetReportJson().SupportMaterialId = null;
                }
            }

            // Bottom shell layers are reported as 0 when bottom printing is off.
            TabState.GetReportJson().ShellBottomLayers =
                TabState.Settings.PrintBottom ? TabState.Settings.ShellBottomLayers : 0;
            TabState.GetReportJson().RaftEnabled = TabState.Settings.RaftEnabled;
            TabState.GetReportJson().RaftLayers = TabState.Settings.RaftLayers;
            TabState.GetReportJson().RaftPlatformGap = TabState.Settings.RaftPlatformGap;
            TabState.GetReportJson().RaftDensity = TabState.Settings.RaftDensity;
            TabState.GetReportJson().RaftPrintSpeed = TabState.Settings.RaftPrintSpeed;
            TabState.GetReportJson().RaftFlowRatio = TabState.Settings.RaftFlowRatio;
            TabState.GetReportJson().ModelLift = TabState.Settings.ModelLift;
            TabState.GetReportJson().BrimOffset = TabState.Settings.BrimOffset;
            TabState.GetReportJson().BrimWidth = TabState.Settings.BrimWidth;
            TabState.GetReportJson().FirstLayerDensity = TabState.Settings.FirstLayerDensity;
            TabState.GetReportJson().FirstLayerPrintSpeed = TabState.Settings.FirstLayerPrintSpeed;
            TabState.GetReportJson().FirstLayerFlowRatio = TabState.Settings.FirstLayerFlowRatio;
            TabState.GetReportJson().FirstLayerInnerContoursOffset =
                TabState.Settings.FirstLayerInnerContoursOffset;
            TabState.GetReportJson().EnableFirstLayerNoRaft = TabState.Settings.Configuration.EnableFirstLayerNoRaft;
        }

        // One-click slices do not send the report, because no preview is shown for them.
        if (!IsOneClickSlice)
        {
            JsProxyAsync.FireEvent(SolviTecJsEvents.SimpleInfo, JsonConvert.SerializeObject(new
            {
                simpleInfo = TabState.GetReportJson(),
                renderingDisabled = ApplicationState.AppSettings.PreviewRenderDisabled
            }));
        }
    }

    /// <summary>
    /// Resin counterpart of GenerateReportFdm. It reuses a lazily created resin report object and
    /// sends it only for normal slices.
    /// </summary>
    protected void GenerateReportResin(SliceProgressEventArgs args, bool isFromFile, List<string> timeStr)
    {
        if (TabState.GetResinReportJson() == null)
        {
            TabState.SetResinReportJson(new ResinReportToJson());
        }

        TabState.GetResinReportJson().MaxLayer = args.GetCurrentLayer();
        TabState.GetResinReportJson().PrintTime = string.Join(", ", timeStr);
        // Material volume is rounded to two decimals.
        TabState.GetResinReportJson().MaterialVolume =
            Math.Round(args.GetFilamentUsages()[FilamentType.Material].GetCoefficient3(), 2);
        if (!isFromFile)
        {
            // Raft and model lift are reported as on only when they have an effect: the raft needs
            // a support contour in some layer, and the lift needs the first remaining layer to
            // have index 0. First throws if ResinLayers is empty.
            bool isAnyUnRemovedLayersWithSupport = TabState.ResinLayers.Any(l => l.Contours.Any(contour => contour.Type() == ContourKind.Support));
            bool isFirstLayerExist = TabState.ResinLayers.First().Index == 0;
            TabState.GetResinReportJson().IsAdvanced = TabState.Settings.IsAdvanced;
            TabState.GetResinReportJson().Printer = TabState.Printer.Company + ", " + TabState.Printer.Model;
            TabState.GetResinReportJson().MaterialType =
                args.PrintingProfile != null ? args.PrintingProfile.Name : "";
            TabState.GetResinReportJson().MaterialId = args.PrintingProfile != null ? args.PrintingProfile.Id : "";
            TabState.GetResinReportJson().LayerThickness = args.LayerThickness != null ? args.LayerThickness.Name : "";
            TabState.GetResinReportJson().RaftEnabled = TabState.Settings.ResinEnableRaft && isAnyUnRemovedLayersWithSupport ? 1 : 0;
            TabState.GetResinReportJson().RaftHeight = TabState.Settings.ResinRaftHeight;
            TabState.GetResinReportJson().RaftOffset = TabState.Settings.ResinRaftOffset;
            TabState.GetResinReportJson().ModelLiftEnabled = TabState.Settings.ResinShouldLiftModel && isFirstLayerExist ? 1 : 0;
            TabState.GetResinReportJson().ModelLiftHeight = TabState.Settings.ResinLiftModelHeight;
            TabState.GetResinReportJson().CrossSupportEnabled = TabState.Settings.ResinEnableCrossSupport ? 1 : 0;
            TabState.GetResinReportJson().LayerExposureTime = TabState.Settings.ResinLayerDisplayTime;
            TabState.GetResinReportJson().LayerThicknessesDisplayTime =
                TabState.Settings.ResinLayerThicknessesDisplayTime;
            TabState.GetResinReportJson().ExposureOffTime = TabState.Settings.ResinLayerBlankingTime;
            TabState.GetResinReportJson().DelayAfterMoveDown = TabState.Settings.ResinDelayAfterMoveDown;
            TabState.GetResinReportJson().DelayMoveCompensation =
                TabState.Settings.ResinDelayMoveCompensation;
            TabState.GetResinReportJson().BottomLayerExposureTime =
                TabState.Settings.ResinBottomLayerDisplayTime;
            TabState.GetResinReportJson().BottomLayersCount = TabState.Settings.ResinBottomLayersCount;
            TabState.GetResinReportJson().BottomLinearTransitionNumber =
                TabState.Settings.ResinBottomLinearTransitionNumber;
            TabState.GetResinReportJson().LightIntensity = TabState.Settings.ResinLightIntensity;
            TabState.GetResinReportJson().SupportAdditionalExposureEnabled = TabState.Settings.ResinEnableSupportAdditionalDisplayTime ? 1 : 0;
            TabState.GetResinReportJson().SupportAdditionalExposureTime =
                TabState.Settings.ResinAdditionalSupportDisplayTime;
            TabState.GetResinReportJson().ZLiftDistance = TabState.Settings.ResinZLiftDistance;
            TabState.GetResinReportJson().ZLiftFeedRate = TabState.Settings.ResinZLiftFeedRate;
            TabState.GetResinReportJson().FastZLiftDistance =
                TabState.Settings.ResinFastZLiftDistance;
            TabState.GetResinReportJson().FastZLiftFeedRate =
                TabState.Settings.ResinFastZLiftFeedRate;
            TabState.GetResinReportJson().FastZLiftRetractDistance =
                TabState.Settings.ResinFastZLiftRetractDistance;
            TabState.GetResinReportJson().FastZLiftRetractRate =
                TabState.Settings.ResinFastZLiftRetractRate;
            TabState.GetResinReportJson().WiperEnabled =
                TabState.Settings.ResinEnableWiper ? 1 : 0;
            TabState.GetResinReportJson().ZLiftRetractRate = TabState.Settings.ResinZLiftRetractRate;
            TabState.GetResinReportJson().WiperEveryNLayer =
                TabState.Settings.ResinWiperEveryNLayer;
            TabState.GetResinReportJson().WiperSpeed = TabState.Settings.ResinWiperSpeed;
            TabState.GetResinReportJson().AntiAliasing = TabState.Settings.ResinAntiAliasing ? 1 : 0;
            TabState.GetResinReportJson().XCorrection = TabState.Settings.ResinXCorrection;
            TabState.GetResinReportJson().YCorrection = TabState.Settings.ResinYCorrection;
            TabState.GetResinReportJson().HollowEnabled = TabState.Settings.ResinEnableHollow ? 1 : 0;
            TabState.GetResinReportJson().HollowThickness =
                TabState.Settings.ResinHollowThickness;
            TabState.GetResinReportJson().InfillDensity =
                TabState.Settings.ResinInfillDensity;
            TabState.GetResinReportJson().SlicingQuality =
                TabState.Settings.ResinSlicingQuality;
            // The profile Id must parse as an int; a profile with no stored suggestions gets a
            // default PostProcessingSuggestions object.
            int materialId = int.Parse(TabState.Settings.PrintingProfile.Id);
            if (!TabState.Settings.PostProcessingSuggestions.TryGetValue(materialId,
                    out PostProcessingSuggestions postProcessSuggestion))
            {
                postProcessSuggestion = new PostProcessingSuggestions();
            }

            TabState.GetResinReportJson().CleaningGlycolTime =
                postProcessSuggestion.CleaningGlycolTime;
            TabState.GetResinReportJson().CleaningGlycolTimeMax =
                postProcessSuggestion.CleaningGlycolTimeMax;
            TabState.GetResinReportJson().CleaningGlycolIsIpa =
                postProcessSuggestion.CleaningGlycolIsIpa ? 1 : 0;
            TabState.GetResinReportJson().CleaningIpaTime =
                postProcessSuggestion.CleaningIpaTime;
            TabState.GetResinReportJson().CleaningIpaTimeMax =
                postProcessSuggestion.CleaningIpaTimeMax;
            TabState.GetResinReportJson().CleaningWaterTimeStage1 =
                postProcessSuggestion.CleaningWaterTimeStage1;
            TabState.GetResinReportJson().CleaningWaterTimeStage2 =
                postProcessSuggestion.CleaningWaterTimeStage2;
            // Booleans are sent as 1 or 0 throughout this report.
            TabState.GetResinReportJson().CleaningTimeInSeconds =
                postProcessSuggestion.CleaningTimeInSeconds ? 1 : 0;
            TabState.GetResinReportJson().DryingTime =
                postProcessSuggestion.DryingTime;
            TabState.GetResinReportJson().CuringTime =
                postProcessSuggestion.CuringTime;
            TabState.GetResinReportJson().CuringTimeMax =
                postProcessSuggestion.CuringTimeMax;
            TabState.GetResinReportJson().WaterCuring =
                postProcessSuggestion.WaterCuring ? 1 : 0;
            TabState.GetResinReportJson().IsCustomMachine =
                postProcessSuggestion.IsCustomMachine ? 1 : 0;
        }

        if (!IsOneClickSlice)
        {
            JsProxyAsync.FireEvent(SolviTecJsEvents.SimpleInfo, JsonConvert.SerializeObject(new
            {
                simpleInfo = TabState.GetResinReportJson(),
                renderingDisabled = ApplicationState.AppSettings.PreviewRenderDisabled
            }));
        }
    }

    /// <summary>
    /// Rewrites the header's infill entry into a display name. Headers at version 2.1 or lower only
    /// trigger the front end's old-infill message and are left as they are. Example: 2.1 returns
    /// early, 2.2 and 3.0 go on.
    /// </summary>
    protected void SetInfill()
    {
        DocumentHeader? header = TabState.ZCode?.Header;
        if (header != null)
        {
            if (header.GetVersionMajor() < 2 || (header.GetVersionMajor() == 2 && header.GetVersionMinor() <= 1))
            {
                JsProxyAsync.InvokeAngularJs(Strings.AngularController_Preview_, Strings.AngularController_Preview_OldInfill);
                return;
            }
        }

        byte value = 0;
        if (header != null)
        {
            // A header infill without a name has its Id parsed as a byte; when parsing fails,
            // value becomes 0. A named infill, or a missing header, uses the settings density.
            if (string.IsNullOrEmpty(header.Infill.Name))
            {
                byte.TryParse(header.Infill.Id, out value);
            }
            else
            {
                value = TabState.Settings.InfillDensity;
            }
        }
        else
        {
            value = TabState.Settings.InfillDensity;
        }

        // 0 maps to the circles name, 100 to solid, and any other value to the number followed by
        // the density suffix, e.g. 20 gives "20" plus the suffix.
        string? infill = value switch
        {
            0 => Strings.Infill_Circles,
            100 => Strings.Infill_Solid,
            _ => value + Strings.Interface_Infill_Density
        };
        // The header infill is replaced with a new object that has the new Id and name and keeps
        // the default flag and configuration.
        if (header != null)
        {
            header.Infill = new Melvidor.Configuration.Implementations.Configurations.Infill(value.ToString(), infill, header.Infill.IsDefault,
                header.Infill.Configuration);
        }
    }

    /// <summary>
    /// Stops the binary ZCode file task, which is separate from the slicer and duplication tasks.
    /// </summary>
    public void StopLoadZCode()
    {
        TabState.GetArchive().Stop(SolviTecTasks.BinaryZCodeFile);
    }

    /// <summary>
    /// Removes every pause from the resin profile. The tab is marked edited only when something was
    /// removed and the job was not loaded from file.
    /// </summary>
    public void RemoveAllPauses(bool isFromFile)
    {
        if (TabState.GetResinProfile().RemoveAllPause())
        {
            if (!isFromFile)
            {
                TabState.SetIsCancelled(true);
                JsProxyAsync.SetTabTitleEdited(true);
            }
        }
    }

    /// <summary>
    /// Pauses the given layer. On success the layer's coloured mesh is rebuilt and sent under the
    /// temporary glass-cover method, and the tab is marked edited unless the job came from file.
    /// First throws if no layer has that index.
    /// </summary>
    public void AddPause(int layer, bool isFromFile)
    {
        if (TabState.GetResinProfile().PauseLayer(layer))
        {
            PointLayer mesh = ColoredMeshBuilder.BuildColoredMesh(
                TabState.GetResinProfile().GetLayers().First(l => l.GetLayerIndex() == layer));
            DisplayPreviewMesh(mesh, Strings.AngularController_LoadTempGlassCoverPreviewMesh);
            if (!isFromFile)
            {
                TabState.SetIsCancelled(true);
                JsProxyAsync.SetTabTitleEdited(true);
            }
        }
    }

    /// <summary>
    /// Unpauses the given layer, marking the tab edited only on success and when the job was not
    /// loaded from file.
    /// </summary>
    public void RemovePause(int layer, bool isFromFile)
    {
        if (TabState.GetResinProfile().UnpauseLayer(layer))
        {
            if (!isFromFile)
            {
                TabState.SetIsCancelled(true);
                JsProxyAsync.SetTabTitleEdited(true);
            }
        }
    }

    /// <summary>
    /// Builds one JavaScript call as text: a JSON header with the mesh id and layer number, then
    /// vertices, indices and normalized colours, separated by commas and closed with a parenthesis.
    /// </summary>
    protected void DisplayPreviewMesh(PointLayer previewMesh, string method = "LoadPreviewMesh")
    {
        StringBuilder builder = JsProxyAsync.StartAngularString(Strings.AngularController_Progress_, method);
        string jsonHeader = JsonConvert.SerializeObject(new { previewMeshId = previewMesh.Progress(), layerNumber = previewMesh.Message() });
        builder.Append(jsonHeader);
        builder.Append(",");
        Point3.VerticesToString(previewMesh.Points(), builder);
        builder.Append(",");
        Point3.IndicesToArrayString(previewMesh.Indices(), builder);
        builder.Append(",");
        Point3.ColorsToArrayNormalizedValuesString(previewMesh.Colors(), builder);
        builder.Append(")");
        JsProxyAsync.InvokeJs(builder.ToString());
        builder.Clear();
    }

    /// <summary>
    /// Builds the call that sends slice polygons. The header carries the layer number, its Z
    /// position, its thickness and the fill colour as "R,G,B".
    /// </summary>
    protected void DisplayPreviewPolygons(SliceSettings previewPolygons)
    {
        StringBuilder builder =
            JsProxyAsync.StartAngularString(Strings.AngularController_Progress_, "LoadPreviewPolygons");
        string jsonHeader = JsonConvert.SerializeObject(new
        {
            previewMeshId = previewPolygons.Progress(),
            layerNumber = previewPolygons.Message(),
            zPosition = previewPolygons.Thickness(),
            layerThickness = previewPolygons.LayerThickness,
            polygonFillColor = $"{previewPolygons.Color.R},{previewPolygons.Color.G},{previewPolygons.Color.B}"
        });
        builder.Append(jsonHeader);
        builder.Append(",");
        PolygonsToString(previewPolygons.Contour(), builder);
        builder.Append(")");
        JsProxyAsync.InvokeJs(builder.ToString());
        builder.Clear();
    }

    /// <summary>
    /// Writes the polygons as nested arrays: one array per polygon with its outer ring first and
    /// its holes after, each ring a flat list of coordinate values. The input is offset first by
    /// the simplify distance multiplied by 1e7 and split into polygons.
    /// </summary>
    protected void PolygonsToString(ContourLayer polygons, StringBuilder builder)
    {
        builder.Append("[");
        foreach (PolygonSet polygon in PolygonExtensions.SplitIntoPolygons(GeometryExtensions.OffsetBy(polygons, GetSimplifyDistance() * 1e7f, 0d, false)))
        {
            builder.Append("[");
            // After the point loop, one character is cut from the end, which drops the trailing
            // space of the last ", ".
            if (polygon[0].Any())
            {
                foreach (LongPair point in polygon[0])
                {
                    builder.Append(point.First + ", ");
                    builder.Append(point.Second + ", ");
                }

                builder.Length--;
            }

            builder.Append("],");
            // With holes present, the comma after the last hole's "]," is cut before the polygon
            // is closed.
            if (polygon.Count > 1)
            {
                foreach (Polygon2 hole in polygon.Skip(1))
                {
                    builder.Append("[");
                    if (hole.Any())
                    {
                        foreach (LongPair point in hole)
                        {
                            builder.Append(point.First + ", ");
                            builder.Append(point.Second + ", ");
                        }

                        builder.Length--;
                    }

                    builder.Append("],");
                }

                builder.Length--;
            }

            builder.Append("],");
        }

        // The comma after the last polygon is removed. Empty input gives "[]".
        if (builder[builder.Length - 1] == ',')
        {
            builder.Length--;
        }

        builder.Append("]");
    }

    /// <summary>
    /// Gives the front end the spacing step, the current copy count (at least 1, even with no move
    /// vectors) and the largest tile count for that step. Step and count are 0 when layer settings
    /// are null.
    /// </summary>
    public string GetDuplicateData()
    {
        double step = TabState.GetLayerSettings()?.Scale() ?? 0;
        int maximumItemsPossible = TabState.GetLayerSettings()?.CalculateTileCount(step) ?? 0;
        return JsonConvert.SerializeObject(new { step, numberOfPrintedObjects = (TabState.ReplicateMoveVectors.Length < 1) ? 1 : TabState.ReplicateMoveVectors.Length, maximumItemsPossible });
    }

    /// <summary>
    /// Offsets below 0.1 are raised to 0.1 before the tile count is computed. Example: 0.05 is
    /// treated as 0.1.
    /// </summary>
    public int GetMaximumNumberOfPrints(double offset)
    {
        if (offset < 0.1)
        {
            offset = 0.1;
        }

        return TabState.GetLayerSettings()?.CalculateTileCount(offset) ?? 0;
    }

    /// <summary>
    /// Clamps the offset the same way as GetMaximumNumberOfPrints, then starts the duplicate worker
    /// with the offset and count.
    /// </summary>
    public void DuplicateZCode(double offset, int times)
    {
        if (offset < 0.1)
        {
            offset = 0.1;
        }

        object[] args = { offset, times };
        Start(DuplicateZCode, args);
    }

    /// <summary>
    /// Worker that makes the shifted copies. It clears the preview image and archive path, reports
    /// 0 progress, and builds the duplicated layers for resin or FDM. It then either reports a
    /// cancel or stores the move vectors and redisplays the preview.
    /// </summary>
    protected void DuplicateZCode(object sender, DoWorkEventArgs args)
    {
        double offset = (double)((object[])args.Argument)[0];
        int times = (int)((object[])args.Argument)[1];
        CancellationTokenSource token = TabState.GetArchive().GetTokenSource(SolviTecTasks.Duplicate);
        TabState.SetPreviewImage(null);
        TabState.SetArchivePath(null);

        DuplicateZCodeProgress(this, 0);
        Point3[] moveVectors;
        if (TabState.Printer.IsResin)
        {
            TabState.Settings.LoadAndPrepareConfig();
            // Resin duplication returns the layers directly; the progress listener and
            // cancellation source are not attached in this branch.
            TabState.ResinLayers = (LayerRecord[])TabState.GetLayerSettings().GenerateShiftedLayers(offset, times, out moveVectors, false, false);
        }
        else
        {
            TabState.Settings.LoadAndPrepareConfig();
            // For FDM the progress listener and token are attached only for the duration of the
            // GenerateShiftedLayers call and detached afterwards.
            TabState.GetLayerSettings().AddProgressListener(DuplicateZCodeProgress);
            TabState.GetLayerSettings().SetCancellationSource(token);
            // The start-fix flag is set when rafts are off, and the nozzle flag when the profile
            // is not dual and there is no cooling tower.
            bool isStartFixEnabled = TabState.Settings.RaftEnabled;
            bool elementInDifferentNozzle = TabState.Settings.PrintingProfile.IsDual ||
                                            TabState.Settings.CoolingTower;
            TabState.ZCode = (PrintFile)TabState.GetLayerSettings().GenerateShiftedLayers(offset, times,
                out moveVectors, !isStartFixEnabled,
                !elementInDifferentNozzle);
            // Pause commands are moved into the new ZCode by reference, so they follow the
            // duplicated layers.
            PrintFile zCode = TabState.ZCode;
            TabState.GetResinProfile().MovePauseCommands(ref zCode);
            TabState.GetLayerSettings().RemoveProgressListener(DuplicateZCodeProgress);
            TabState.GetLayerSettings().SetCancellationSource(null);
        }

        // On cancel, progress is reset and the finish event fires with the header string. If a
        // validation report still exists the preview message box is shown; otherwise only the
        // replicate info event fires.
        if (token.IsCancellationRequested)
        {
            DuplicateZCodeProgress(this, -1);
            string jsonStr =
                $"{TabState.ZCode.Header.GetFanSpeed()}.{TabState.ZCode.Header.GetBedTemperature()}.{TabState.ZCode.Header.GetInfillMode()}";
            JsProxyAsync.FireEvent("NativeHost.report.finishAPI",
                JsonConvert.SerializeObject(jsonStr));
            if (TabState.GetValidationReport() != null)
            {
                ShowPreviewMessageBox();
            }
            else
            {
                JsProxyAsync.FireEvent(SolviTecJsEvents.ReplicateInfo, "{}");
            }
        }
        else
        {
            TabState.ReplicateMoveVectors = moveVectors;
            JsProxyAsync.InvokeAngularJs(Strings.AngularController_Progress_, Strings.Interface_Preview_Refreshing);
            // The settings file's extension is compared without case against the extra format
            // names to decide isFromFile. The display then runs on this worker thread, not as a
            // new task.
            string extension = Path.GetExtension(TabState.GetSettingsFilePath());
            bool isZFile = _fileExtensionService.AdditionalFormatNames().Contains(extension, StringComparer
                .InvariantCultureIgnoreCase);
            DisplayZCode(this, new DoWorkEventArgs(new object[] { isZFile }));
        }
    }

    public void CancelDuplicating()
    {
        TabState.GetArchive().Stop(SolviTecTasks.Duplicate);
    }

    /// <summary>
    /// Progress callback used both as the layer settings listener and for the duplicate worker's
    /// own 0 and -1 reports.
    /// </summary>
    protected void DuplicateZCodeProgress(object sender, int val)
    {
        ReportProgress(Strings.AngularController_Progress_DuplicatingZCode, val, Strings.AngularController_Progress_Part1_,
            Strings.AngularController_Progress_Duplicate_);
    }

    /// <summary>
    /// Emits the stored validation report's layer commands while Slicing is true. It requires the
    /// validation report set by DisplayZCodePresent; GetValidationReport returns null once report
    /// generation completes.
    /// </summary>
    public void GeneratePreview()
    {
        TabState.Slicing = true;
        TabState.GetValidationReport().EmitLayerCommands();
        TabState.Slicing = false;
    }

    public bool TabStateIsBusy()
    {
        return TabState.IsBusy();
    }

    public bool GetPostProcessingSuggestionsCollapsed()
    {
        return ApplicationState.AppSettings.PostProcessingSuggestionsCollapsed;
    }

    /// <summary>
    /// Updates the collapsed flag and writes all app settings at once through the settings store.
    /// </summary>
    public void TogglePostProcessingSuggestionsCollapsed(bool value)
    {
        ApplicationState.AppSettings.PostProcessingSuggestionsCollapsed = value;
        AppSettingsSerializer.Serialize(ApplicationState.AppSettings);
    }
}
