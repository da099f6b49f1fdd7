/*
 * Drives support structures for the models in the current tab, from preparation and automatic
 * generation through manual adding, resizing, moving and deletion, and pushes the resulting
 * geometry to the web UI through the bridge. Every operation branches on TabState.Printer.IsResin:
 * resin work goes to TabState.ResinSupports, and FDM work goes to TabState.DataManager plus
 * slicing and ShellGenerator extrusion. The long operations are queued with Start, which receives
 * packed object arrays that the matching DoWorkEventArgs handlers unpack by index. Each of these
 * has a Stop method that stops the archive task whose token it uses. Progress goes through
 * ReportProgress, and each finished path sends -1. When a resin support comes back with
 * NeedsRecalculation, it is parked in ResinSupports and the UI is asked to load it, which calls
 * back into the collision-loading methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;
using PrinterModes;
using Newtonsoft.Json;
using Printing.Primitives;
using PrintSettingsStorage;
using SliceSupports;
using Slicing.Outline;
using SlicePreparation;
using SliceJobs;
using SupportAccess;
using ResinSupportGeneration;
using SupportModels;
using WebBridge;
using Melvidor.Data;
using Melvidor.Printers.JsonSerializationClasses;
using Melvidor.Support;
using Melvidor.Threading.Enums;

namespace Melvidor.Shared.Abstracts.View.Services.Project;

/// <summary>
/// Represents a service for handling project support.
/// </summary>
/// <seealso cref="BaseService" />
public abstract class BaseProjectSupportService : BaseService
{
    #region Fields

    /// <summary>
    ///     flag for starting support editing mode
    /// </summary>
    protected bool IsSupportGenerated;

    #endregion

    #region Constructors

    /// <summary>
    ///     Base constructor for support service
    /// </summary>
    /// <param name="jsProxyAsync"></param>
    /// <param name="serviceProvider"></param>
    protected BaseProjectSupportService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider)
        : base(jsProxyAsync, serviceProvider)
    {
        // Support editing starts off; only a successful PrepareSupport run sets this back to true.
        IsSupportGenerated = false;
    }

    #endregion

    #region Public methods and operators

    /// <summary>
    ///     Clear all supports; used after move objects on preview or move between task in one click print
    /// </summary>
    public void ClearSupport()
    {
        // Both the FDM and the resin stores are cleared whatever the printer type, so switching
        // printer kinds leaves no stale supports in either store.
        TabState.DataManager.ClearSupports();
        TabState.ResinSupports.ClearAll();
    }

    /// <summary>
    ///     Clear all preslices; used after move objects to preview
    /// </summary>
    public void ClearPreslices()
    {
        // Dropping the slices also means EnableBridge cannot run until a new FDM preparation fills
        // TabState.Slices again.
        TabState.DataManager.SetIsGenerating(false);
        TabState.Slices = null;
    }

    /// <summary>
    ///     remove prewievs supports crosses
    /// </summary>
    public void ClearPreviewSupportCrosses()
    {
        // Only the secondary supports are cleared; primary resin supports stay in place.
        TabState.ResinSupports.SecondarySupports.Clear();
    }

    #region Prepare support

    /// <summary>
    ///     Prepare support progress reporting
    /// </summary>
    /// <param name="progress"></param>
    /// <param name="message"></param>
    protected void PrepareSupportDataProgress(int progress, string message = "")
    {
        // A blank or whitespace message falls back to the default caption, so callers can pass
        // only a progress value.
        ReportProgress(
            string.IsNullOrWhiteSpace(message) ? "Calculating supports" : message,
            progress,
            "Calculating supports",
            "This process may take a while. In the meantime, you can rotate your model or view its supports");
    }

    /// <summary>
    ///     Prepare support progress reporting
    /// </summary>
    /// <param name="progress"></param>
    protected void PrepareSupportDataProgressResin(int progress)
    {
        // Signature matches the progress callback ProcessModels expects, which supplies only an
        // integer.
        ReportProgress(
            "Calculating supports",
            progress,
            "Calculating supports",
            "This process may take a while. In the meantime, you can rotate your model or view its supports");
    }

    /// <summary>
    ///     Prepare data for support
    /// </summary>
    public void PrepareSupport()
    {
        // Queues the DoWorkEventArgs overload below as background work.
        Start(PrepareSupport);
    }

    /// <summary>
    ///     Prepare data for support
    /// </summary>
    /// <param name="dw"></param>
    /// <param name="sender"></param>
    protected void PrepareSupport(object sender, DoWorkEventArgs dw)
    {
        // Shows the finalizing state before any work starts, so the UI reflects activity while the
        // configuration loads.
        ReportProgress("Finalizing supports", 101, string.Empty);
        // Reset so that a success flag left over from an earlier run cannot be read as this run's
        // result; the chosen strategy is the only thing that sets it true.
        IsSupportGenerated = false;
        // The strategy is picked before the configuration is reloaded, but it only runs
        // afterwards, so it always sees the fresh settings.
        var strategy = GetPrepareSupportStrategy(TabState.Printer.IsResin);
        TabState.Settings.LoadAndPrepareConfig(null, null);
        // Runs synchronously on this worker; a cancelled or failed strategy leaves
        // IsSupportGenerated false and falls into the failure branch.
        strategy();
        if (IsSupportGenerated)
        {
            Thread.Sleep(100);
            // This switches the UI into support editing. SetIsGenerating(true) runs only on success,
            // after the progress bar is closed.
            JsProxyAsync.FireEvent(SharedConstants.SupportStateChanged, "supportEditing");
            // The UI is switched first and the progress display closed next, so generating is set
            // only after both steps.
            ReportProgress(string.Empty, -1);
            TabState.DataManager.SetIsGenerating(true);
        }
        else
        {
            // Failure path: the UI is told that generation failed and progress is closed, but the
            // generating flag on the data manager is left untouched.
            JsProxyAsync.InvokeAngularJs("supportStateService", "supportGenerateFailed", true);
            ReportProgress(string.Empty, -1);
        }
    }

    /// <summary>
    ///     function for selecting prepare strategy
    /// </summary>
    /// <param name="isResin"></param>
    /// <returns></returns>
    protected Action GetPrepareSupportStrategy(bool isResin)
    {
        // Returns the strategy as a delegate instead of running it, so PrepareSupport can reload
        // the configuration between choosing and running.
        if (isResin)
        {
            return PrepareSupportStrategyResin;
        }
        return PrepareSupportStrategyFdm;
    }

    /// <summary>
    ///     Function responsible for preparing supports for resin printers
    /// </summary>
    protected void PrepareSupportStrategyResin()
    {
        // The parameterless form fits the Action type returned by GetPrepareSupportStrategy and
        // always applies the configured lift.
        PrepareSupportStrategyResin(false);
    }

    /// <summary>
    ///     Function responsible for preparing supports for resin printers
    /// </summary>
    /// <param name="isOneClickPrint">if one click print lift supports</param>
    private void PrepareSupportStrategyResin(bool isOneClickPrint)
    {
        // One single-entry dictionary per model, mapping the model id to its Z offset as text; it
        // is sent to the UI after processing so the displayed models match the lifted geometry.
        var liftHeight = new List<Dictionary<string, string>>();
        var isLifted = false;
        var modelsToPrepare = new List<Model3>();
        foreach (var model in TabState.Models)
        {
            // Supports are computed on the transformed model, and only its vertices are shifted
            // here; the stored TabState.Models entries are not edited in this method.
            var newModel = model.GetTransformedModel(true, true, true);
            // Lift moves the lowest point to ResinLiftModelHeight. Example: lift height 5 and
            // lowest Z 1.2 give calcHeight 3.8, so the model's new minimum is 5. One-click print
            // or lift disabled gives 0.
            var calcHeight = TabState.Settings.ResinShouldLiftModel && !isOneClickPrint
                ? TabState.Settings.ResinLiftModelHeight - newModel.MeshMinPoint.Z
                : 0;
            var dict = new Dictionary<string, string>();
            dict.Add(model.Id.ToString(), calcHeight.ToString());
            liftHeight.Add(dict);
            // Flags a model whose resulting lowest point is strictly between 0.005 and 4.995. With
            // lift off and a model resting at Z 2, 0 + 2 falls in range and sets isLifted; a model
            // on the plate (Z 0) or raised to 5 does not.
            if ((calcHeight + newModel.MeshMinPoint.Z > 0.005)
                && (calcHeight + newModel.MeshMinPoint.Z < 4.995))
            {
                isLifted = true;
            }
            // Skips the vertex loop for offsets too small to matter, including the zero offset
            // used when lifting is off.
            if (Math.Abs(calcHeight) > 0.001)
            {
                foreach (var vert in newModel.Vertices)
                {
                    vert.Z += calcHeight;
                }
            }
            modelsToPrepare.Add(newModel);
        }

        // The message is shown once for the whole batch, even if several models are in the flagged
        // range.
        if (isLifted)
        {
            ShowMessageBox(38);
        }
        // The generator is reset before the cancel check, so a cancelled run still starts the next
        // one from a reset generator.
        TabState.ResinSupports.ResetGenerator();
        if (TabState.IsTaskCanceled)
        {
            return;
        } 
        ReportProgress("Calculating supports", 0, "Calculating supports",
                       "This process may take a while. In the meantime, you can rotate your model or view its supports");
        try
        {
            // The token source comes from the same archive task that StopPrepareSupport stops, so
            // that call can cancel this processing.
            IsSupportGenerated = TabState.ResinSupports.ProcessModels(modelsToPrepare, PrepareSupportDataProgressResin, TabState.GetArchive().GetTokenSource(SolviTecTasks.SupportServicePrepareSupportData));
        }
        catch (OperationCanceledException)
        {
        }
        // Runs after both success and cancellation, because the catch above swallows cancellation;
        // the UI still receives the lift heights.
        ShowModelWithCalculatedHeightsZ(SharedConstants.ModelData, liftHeight);
    }

    /// <summary>
    ///     Function responsible for preparing supports for FDM printers
    /// </summary>
    protected void PrepareSupportStrategyFdm()
    {
        // FDM slicing and generation share one token, so StopPrepareSupport cancels whichever
        // phase is running.
        var token = TabState.GetArchive().GetTokenSource(SolviTecTasks.SupportServicePrepareSupportData).Token;
        try
        {
            var previousProgress = -1;
            // Slicing progress is scaled into the 70–95 band with integer division: percent 0
            // gives 70, 50 gives 82, and 100 gives 95.
            var processor = new SliceProcessor(SliceJob.PrepareModels(TabState), TabState, percent =>
                ReportProgress(
                    "Calculating supports",
                    (percent / 4) + 70,
                    "Calculating supports",
                    "This process may take a while. In the meantime, you can rotate your model or view its supports",
                    string.Empty,
                    Translate("Continue")));
            // On success this is expected to fill TabState.Slices; if it stays null, the method
            // returns with IsSupportGenerated still false, which PrepareSupport reports as a
            // failure.
            processor.ProcessSlices(token);
            if (TabState.Slices == null)
            {
                return;
            }

            // Bridge meshes are built from the new slices and sent to the UI before supports are
            // generated; each carries its group id and enabled state so EnableBridge can later
            // toggle it.
            foreach (var bridge in BridgeSupportGenerator.BuildBridgeModels(TabState.Slices, TabState.Configuration.SliceThickness))
            {
                ShowBridge(bridge.Item1.Vertices, bridge.Item1.Triangles, bridge.Item2.GroupId, bridge.Item2.IsEnabled, SharedConstants.ModelData);
            }

            // FDM models are never lifted, so every model gets an offset of "0" in the same format
            // the resin path uses.
            var liftHeight = TabState.Models.Select(model => new Dictionary<string, string> { { model.Id.ToString(), "0" } }).ToList();
            if (TabState.IsTaskCanceled)
            {
                return;
            }
            // The generation request is set before GenerateSupports, passing the configuration, a
            // dual build area for the current printing profile and whether the printer mode is
            // Cornerback.
            TabState.DataManager.SetGenerationRequest(TabState.Configuration, TabState.Printer.CreateDualBuildArea(TabState.Settings.PrintingProfile, false), TabState.Printer.Mode() == ProfileKind.Cornerback);
            ReportProgress("Calculating supports", 95, "Calculating supports",
                           "This process may take a while. In the meantime, you can rotate your model or view its supports");
            previousProgress = -1;
            // Generation progress is mapped into 95–100: percent 0 gives 95, 40 gives 97, 100
            // gives 100. The previousProgress guard reports only values larger than the last one.
            IsSupportGenerated =
                TabState.DataManager.GenerateSupports(TabState.Configuration, token,
                                                        percent =>
                                                        {
                                                            if (previousProgress < percent)
                                                            {
                                                                ReportProgress(
                                                                    "Calculating supports",
                                                                    (percent / 20) + 95,
                                                                    "Calculating supports",
                                                                    "This process may take a while. In the meantime, you can rotate your model or view its supports",
                                                                    string.Empty,
                                                                    Translate("Continue"));
                                                                previousProgress = percent;
                                                            }
                                                        }, TabState.Slices);
            // Reached only on success or on a generation failure without an exception;
            // cancellation skips it.
            ShowModelWithCalculatedHeightsZ(SharedConstants.ModelData, liftHeight);
        }
        catch (OperationCanceledException)
        {
        }
    }

    /// <summary>
    ///     Show bridges on screen
    /// </summary>
    /// <param name="modelVertices">bridgeVertices</param>
    /// <param name="modelTriangles">bridgeTriangle</param>
    /// <param name="guid">id of bridge</param>
    /// <param name="isEnabled">is bridge enabled</param>
    /// <param name="serviceName">service name for navive function (model or support service)</param>
    protected void ShowBridge(List<Point3> modelVertices, List<TriangleIndices> modelTriangles, Guid guid, bool isEnabled, string serviceName = "SupportStateService")
    {
        // Geometry is sent first under the bridge's guid, then the list entry is added, so the UI
        // can link the entry to the mesh it already holds.
        PrepareModelGeometry(modelVertices, modelTriangles, serviceName, guid.ToString());
        var js = JsProxyAsync.StartAngularString(serviceName, "addBridgeToList");
        // Appends the guid and enabled flag to the call string opened by StartAngularString; the
        // closing quote and semicolon end the call.
        js.Append($"{guid}','")
            .Append($"{isEnabled},'")
            .Append("';");
        JsProxyAsync.InvokeJs(js.ToString());
    }

    /// <summary>
    /// if user back from support generation
    /// </summary>
    public void StopPrepareSupport()
    {
        // Stops the archive task whose token source both preparation strategies use.
        TabState.GetArchive().Stop(SolviTecTasks.SupportServicePrepareSupportData);
    }

    #endregion

    #region generate support

    /// <summary>
    /// Automatic support progress reporting
    /// </summary>
    /// <param name="progress"></param>
    /// <param name="message"></param>
    protected void AutomaticSupportProgress(int progress, string message = "")
    {
        // Same wording as PrepareSupportDataProgress, but with the automatic-support captions.
        ReportProgress(
                string.IsNullOrWhiteSpace(message) ? "Generating supports" : message,
                progress,
                "Calculating supports",
                "Automatic supports have been completed");
    }

    /// <summary>
    /// Automatic support progress reporting
    /// </summary>
    /// <param name="progress"></param>
    protected void AutomaticSupportProgress(int progress)
    {
        // Int-only overload, which fits the progress callbacks that the automatic support
        // generators take.
        ReportProgress(
                "Generating supports",
                progress,
                "Calculating supports",
                "Automatic supports have been completed");
    }

    /// <summary>
    ///     Function responsible for starting support generation process
    /// </summary>
    /// <param name="selectedModelsIds"></param>
    /// <param name="angle"></param>
    /// <param name="supportOffset"></param>
    /// <param name="supportFromPlate"></param>
    /// <param name="pillarDensity"></param>
    /// <param name="ballSize"></param>
    /// <param name="tipDepth"></param>
    /// <param name="tipSize"></param>
    /// <param name="tipLength"></param>
    /// <param name="pillarSize"></param>
    /// <param name="branchSize"></param>
    /// <param name="numberBottomTips"></param>
    /// <param name="tipLengthDown"></param>
    /// <param name="useTrees"></param>
    /// <param name="presetId"></param>
    /// <param name="isOneClickPrint">is support generate for one click print</param>
    /// <param name="deviceId"></param>
    /// <param name="isPrintOnDevice"></param>
    public void GenerateSupport(
        List<object> selectedModelsIds,
        int angle,
        bool supportOffset,
        bool supportFromPlate,
        float pillarDensity,
        float ballSize,
        float tipDepth,
        float tipSize,
        float tipLength,
        float pillarSize,
        float branchSize,
        int numberBottomTips,
        float tipLengthDown,
        bool useTrees,
        int presetId,
        bool isOneClickPrint,
        string deviceId,
        bool isPrintOnDevice) 
    {
        // JS sends ids as strings; each must be a valid Guid text or the Guid constructor throws.
        // A null list becomes an empty list instead of failing.
        var modelsIds = selectedModelsIds?.Select(g => new Guid((string)g)).ToList() ?? new List<Guid>();
        // Array positions are the contract with the worker overload, which reads them back by
        // index; inserting or reordering an entry here means changing every index there.
        object[] args = { 
            modelsIds, 
            angle, 
            supportOffset,
            supportFromPlate,
            pillarDensity,
            ballSize,
            tipDepth,
            tipSize,
            tipLength,
            pillarSize,
            branchSize,
            numberBottomTips,
            tipLengthDown, 
            useTrees,
            presetId, 
            isOneClickPrint,
            deviceId,
            isPrintOnDevice
        };
        // Queues the DoWorkEventArgs overload with the packed arguments.
        Start(GenerateSupport, args);
    }

    /// <summary>
    ///     Function responsible for starting support generation process
    /// </summary>
    /// <param name="dw"></param>
    /// <param name="sender"></param>
    protected void GenerateSupport(object sender, DoWorkEventArgs dw)
    {
        // Unboxing casts must match the exact boxed types: int and float slots cannot be unboxed
        // as another numeric type.
        var modelsIds = (List<Guid>)((object[])dw.Argument)[0];
        var angle = (int)((object[])dw.Argument)[1];
        var supportFromPlate = (bool)((object[])dw.Argument)[3];
        float pillarDensity = (float)((object[])dw.Argument)[4];
        float ballSize = (float)((object[])dw.Argument)[5];
        float tipDepth = (float)((object[])dw.Argument)[6];
        float tipSize = (float)((object[])dw.Argument)[7];
        float tipLength = (float)((object[])dw.Argument)[8];
        float pillarSize = (float)((object[])dw.Argument)[9];
        float branchSize = (float)((object[])dw.Argument)[10];
        var numberBottomTips = (int)((object[])dw.Argument)[11];
        float tipLengthDown = (float)((object[])dw.Argument)[12];
        var useTrees = (bool)((object[])dw.Argument)[13];
        var presetId = (int)((object[])dw.Argument)[14];
        var isOneClickPrint = (bool)((object[])dw.Argument)[15];
        var deviceId = (string)((object[])dw.Argument)[16];
        var isPrintOnDevice = (bool)((object[])dw.Argument)[17];
        // Starts the progress at 0 with empty trailing texts before choosing the resin or FDM
        // path.
        ReportProgress(
                "Generating supports",
                0,
                "Calculating supports",
                "Automatic supports have been completed", string.Empty, string.Empty);

        IEnumerable<ISupportProvider> supports;
        if (TabState.Printer.IsResin)
        {
            // resin calculation
            if (isOneClickPrint)
            {
                // In one-click print the models are prepared first, with lifting forced off,
                // because this path does not run PrepareSupport.
                PrepareSupportStrategyResin(isOneClickPrint: true);
            }
            // The token source belongs to the automatic-support task, so StopGenerateSupport
            // cancels this call.
            supports = TabState.ResinSupports.AutomaticSupport(modelsIds, angle, supportFromPlate,
                pillarDensity, ballSize, tipDepth, tipSize, tipLength, pillarSize, branchSize, numberBottomTips,
                tipLengthDown, useTrees, presetId, TabState.Printer.BuildPlatform(), AutomaticSupportProgress, TabState.GetArchive().GetTokenSource(SolviTecTasks.SupportServiceAutomaticSupport));
        }
        else
        {
            var token = TabState.GetArchive().GetTokenSource(SolviTecTasks.SupportServiceAutomaticSupport).Token;
            // fdm calculation
            var fdmSupports = TabState.DataManager.AutomaticSupport(angle, TabState.Settings.SupportPyramid, TabState.Settings.AntiWarpingRing, AutomaticSupportProgress, token, supportFromPlate);
            if (fdmSupports != null)
            {
                // We thread the process, because the extrusion of the support outlines is most expensive
                var mesher = new ShellGenerator();
                // Each iteration writes only to its own element i, so no two iterations touch the
                // same support's Points or Triangles.
                Parallel.For(0, fdmSupports.Count, i =>
                {
                    var result = mesher.Extrude(fdmSupports[i].Polygons, GetSimplifyDistance(), TabState.Configuration.SL_ContourOffset, TabState.Configuration.SliceThickness, false);
                    fdmSupports[i].Points = result.GetPoints();
                    fdmSupports[i].Triangles = result.GetTriangles();
                });
            }
            supports = fdmSupports;
        }
        // A null result from either path is treated as failure; an empty result still counts as
        // success and shows the completion message.
        if (supports != null)
        {
            // A cancelled task returns without closing progress or notifying the UI, and in
            // one-click print it skips the reslice request too.
            if(TabState.IsTaskCanceled)
            {
                return;
            }
            ReportProgress("Finalizing supports", 101, string.Empty);
            foreach (var support in supports)
            {
                // Resin supports are cast to SupportGeneratorBase to reach their Nodes; their
                // parts are loaded before the mesh is shown.
                if (TabState.Printer.IsResin)
                {
                    LoadSupportParts(((SupportGeneratorBase)support).Nodes, support.GetSupportModel());
                }
                ShowSupports(SharedConstants.ModelData, support.PointsView(), support.TrianglesView(), support.GetSupportModel());
            }
            // Runs once after all supports are shown, not once per support.
            JsProxyAsync.InvokeAngularJs("modelData", "buildLeafTexture");
            ReportProgress(string.Empty, -1);
            // Called with decay false once supports have been sent to the UI.
            ShowMessageBox(16, decay: false);
        }
        else
        {
            if(TabState.IsTaskCanceled)
            {
                return;   
            }
            JsProxyAsync.InvokeAngularJs("modelData", "generateSupportFailure");
            ReportProgress(string.Empty, -1);
        }
        // In one-click print on resin, reslicing is requested after both success and failure; only
        // cancellation skips it.
        if(isOneClickPrint && TabState.Printer.IsResin)
        {
            JsProxyAsync.InvokeAngularJs("oneClickPrintService", "resliceAfterGenerateSupports", deviceId, isPrintOnDevice);
        }
    }

    /// <summary>
    /// if user back from support generation
    /// </summary>
    public void StopGenerateSupport()
    {
        // Stops the archive task whose token the automatic generation uses.
        TabState.GetArchive().Stop(SolviTecTasks.SupportServiceAutomaticSupport);
    }

    #endregion

    #region Update/modify support

    /// <summary>
    /// change support size(radius)
    /// </summary>
    /// <param name="guides"></param>
    /// <param name="size"></param>
    /// <param name="supportOffset"></param>
    /// <param name="ballSize"></param>
    /// <param name="tipDepth"></param>
    /// <param name="tipSize"></param>
    /// <param name="tipLength"></param>
    /// <param name="pillarSize"></param>
    /// <param name="branchSize"></param>
    /// <param name="numberBottomTips"></param>
    /// <param name="tipLengthDown"></param>
    /// <param name="allTipLengthsAreNotSame"></param>
    /// <param name="checkCollision"></param>
    public void ChangeSupports(string guides, float size, bool supportOffset, float ballSize, float tipDepth, float tipSize, float tipLength, float pillarSize, float branchSize, int numberBottomTips,
        float tipLengthDown, bool allTipLengthsAreNotSame, bool checkCollision)
    {
        // A null guid list does nothing, and no progress is opened.
        if (guides == null)
        {
            return;
        }

        // Expects a JSON array of guid strings; malformed JSON makes the deserializer throw before
        // any support changes.
        var gs = JsonConvert.DeserializeObject<List<Guid>>(guides);
        var changedSupports = new List<ISupportProvider>();
        var previousProgress = -1;
        for (var i = 0; i < gs.Count; i++)
        {
            // Progress counts processed items, so it never reaches 100 here. Example: 3 ids give
            // 0, 33 and 66, and the guard reports each only once.
            var percent = (int)(i * 100f / gs.Count);
            if (percent > previousProgress)
            {
                ReportProgress("Processing supports", percent);
                previousProgress = percent;
            }
            if (TabState.Printer.IsResin)
            {
                // Resin regeneration uses the tip and pillar parameters; size and supportOffset
                // apply only to the FDM branch. Ids that yield null are skipped.
                var changedSupport = TabState.ResinSupports.RegenerateSupport(gs[i], ballSize, tipDepth, tipSize, tipLength, pillarSize, branchSize, numberBottomTips, tipLengthDown, allTipLengthsAreNotSame, checkCollision, TabState.Printer.BuildPlatform());
                if (changedSupport != null)
                {
                    changedSupports.Add(changedSupport);
                }
            }
            else
            {
                // Each FDM resize gets the resize task's token source, then its outline is
                // extruded into a mesh the same way GenerateSupport does.
                var support = TabState.DataManager.RegenerateSupport(gs[i], size, supportOffset, TabState.GetArchive().GetTokenSource(SolviTecTasks.SupportServiceResize));
                if (support != null)
                {
                    var result = new ShellGenerator().Extrude(support.Polygons, GetSimplifyDistance(), TabState.Configuration.SL_ContourOffset, TabState.Configuration.SliceThickness, false);
                    support.Points = result.GetPoints();
                    support.Triangles = result.GetTriangles();
                    changedSupports.Add(support);
                }
            }
        }
        ReportProgress(string.Empty, -1);

        // If any resin support needs collision recalculation, the whole changed batch is parked
        // and none is drawn now; the UI is expected to call LoadChangedSupportsWithCollisions,
        // which draws them and clears the batch.
        if (TabState.Printer.IsResin && changedSupports.Any(changedSupport => ((SupportGeneratorBase)changedSupport).NeedsRecalculation))
        {
            TabState.ResinSupports.SetChangedSupports(changedSupports
                .ConvertAll(cs => (SupportGeneratorBase)cs));
            JsProxyAsync.InvokeAngularJs("modelData", "loadSupportsWithCollision");
            return;
        }
        ReportProgress("Finalizing supports", 101);
        // Resin supports also send their nodes so the UI can refresh their parts; FDM supports
        // send only the mesh and model.
        foreach (var changedSupport in changedSupports)
        {
            if (TabState.Printer.IsResin)
            {
                ShowChangeSupport(changedSupport.PointsView(), changedSupport.TrianglesView(), changedSupport.GetSupportModel(), ((SupportGeneratorBase)changedSupport).Nodes);
            } else
            {
                ShowChangeSupport(changedSupport.PointsView(), changedSupport.TrianglesView(), changedSupport.GetSupportModel());
            }
        }
        ReportProgress(string.Empty, -1);
    }

    /// <summary>
    /// recalculate precolide
    /// </summary>
    public void RecalculateInnerContours()
    {
        // The start and end UI calls bracket the slice recompletion, so the UI can lock and unlock
        // around it.
        JsProxyAsync.InvokeAngularJs("modelData", "recalculateStart");
        ReportProgress(
            "Recalculating supports",
            101);
        // No slice job is given here; the processor works on the state already held in TabState.
        var processor = new SliceProcessor(null, TabState, percent => ReportProgress("Recalculating supports", percent));
        processor.CompleteApproximatedSliceProcess(default, null, null);
        ReportProgress(
            "Recalculating supports",
            -1);
        JsProxyAsync.InvokeAngularJs("modelData", "recalculateEnd");
    }
    
    /// <summary>
    /// enable/disable bridging
    /// </summary>
    /// <param name="guid"></param>
    /// <param name="enabled"></param>
    public void EnableBridge(object guid, bool enabled)
    {
        // Needs TabState.Slices to be non-null; the foreach below throws otherwise, for example
        // after ClearPreslices.
        if (guid == null)
        {
            return;
        }

        var g = new Guid((string)guid);
        foreach (var slice in TabState.Slices)
        {
            foreach (var layerPoints in slice.GetRegions())
            {
                // The break leaves only the innermost loop, so each region toggles at most its
                // first bridge in the group, while the loops still visit every slice and region.
                foreach (var bridge in layerPoints.Bridges.Bridges.Where(b => b.GroupId == g))
                {
                    bridge.IsEnabled = enabled;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Show changed supports
    /// </summary>
    /// <param name="supportVertices">support vertices</param>
    /// <param name="supportTriangles">support triangles</param>
    /// <param name="support">support with guide points</param>
    /// <param name="parts"></param>
    protected void ShowChangeSupport(List<Point3> supportVertices, List<TriangleIndices> supportTriangles, SupportModel support, List<SupportPart> parts = null)
    {
        // Geometry goes to the model-data service without an id; the update call that follows
        // names the support through its serialized model.
        PrepareModelGeometry(supportVertices, supportTriangles, SharedConstants.ModelData);
        if(parts != null)
        {
            // Parts are sent under the fixed key "changedSupport" instead of the support's id.
            LoadSupportParts(parts, support, "changedSupport");
        }
        var js = JsProxyAsync.StartAngularString(SharedConstants.ModelData, "updateSupport");
        // The support model is serialized to JSON and placed inside the quoted argument that
        // StartAngularString opened; the appended "';" closes it.
        var gu = JsonConvert.SerializeObject(support);
        js.Append(gu);
        js.Append("';");
        JsProxyAsync.InvokeJs(js.ToString());
        js.Clear();
    }

    /// <summary>
    /// remove hidden supports
    /// </summary>
    /// <param name="guids"></param>
    public void DeleteHiddenSupports(string guids)
    {
        // A null list returns without touching either store.
        if (guids == null)
        {
            return;
        }

        // Resin deletion goes through RemoveSupports. FDM deletion goes through
        // RemoveSupport with the same id list.
        var gs = JsonConvert.DeserializeObject<List<Guid>>(guids);
        if (TabState.Printer.IsResin)
        {
            TabState.ResinSupports.RemoveSupports(gs);
        } else
        {
            TabState.DataManager.RemoveSupports(gs);
        }
    }

    #endregion

    #region Add support

    /// <summary>
    /// if user hovering with hint add support point
    /// </summary>
    /// <param name="point"></param>
    /// <param name="type">tip type</param>
    /// <param name="size">tip size(radius)</param>
    /// <param name="ballSize"></param>
    /// <param name="tipDepth"></param>
    /// <param name="tipSize"></param>
    /// <param name="tipLength"></param>
    /// <param name="pillarSize"></param>
    /// <param name="branchSize"></param>
    /// <param name="numberBottomTips"></param>
    /// <param name="tipLengthDown"></param>
    /// <param name="allTipLengthsAreNotSame"></param>
    public void HintSupport(string point, int type, float size, float ballSize, float tipDepth, float tipSize, float tipLength, float pillarSize, float branchSize, int numberBottomTips,
        float tipLengthDown, bool allTipLengthsAreNotSame)
    {
        // A null point is read as the default vector, so a hint is still calculated at the origin.
        var p = point == null ? default : JsonConvert.DeserializeObject<Vector3>(point);
        ISupportProvider support;
        if (TabState.Printer.IsResin)
        {
            // Only the resin path uses the tip and branch parameters and the build platform; the
            // FDM path takes just the position, type, size and pillar size.
            support = TabState.ResinSupports.CreateSupportFromPoint(p, (PrimitiveKind)type, ballSize, tipDepth, tipSize, tipLength, pillarSize, branchSize, numberBottomTips, tipLengthDown, allTipLengthsAreNotSame, TabState.Printer.BuildPlatform());
        }
        else
        {
            support = TabState.DataManager.CreateSupportAt(p.X, p.Y, p.Z, (PrimitiveKind)type, size, pillarSize);
        }
        if (support != null)
        {
            ShowHintSupport(support.PointsView(), support.TrianglesView());
        }
        else
        {
            // With no support, the hint call goes out with no new geometry.
            JsProxyAsync.InvokeAngularJs("modelData", "showSupportHint");
        }
    }

    /// <summary>
    /// show supports on ui
    /// </summary>
    /// <param name="supportVertices">vertices of support</param>
    /// <param name="supportTriangles">triangles of support</param>
    protected void ShowHintSupport(List<Point3> supportVertices, List<TriangleIndices> supportTriangles)
    {
        // Vertices and then triangles are sent in synchronous batches of at most 1048576 items.
        // Example: 2,500,000 vertices go as batches 0, 1 and 2 of 1048576, 1048576 and 402848.
        var i = 0;
        var vertices = new List<Point3>();
        foreach (var vor in supportVertices)
        {
            if (vertices.Count < 1048576)
            {
                vertices.Add(vor);
            }
            else
            {
                // The batch index i numbers each chunk, so the receiver can put the parts in
                // order; InvokeJsSync makes every batch arrive before the next begins.
                JsProxyAsync.InvokeJsSync(this.PreparePartialString(i++, vertices, Point3.VerticesToString, "modelData", "addSupportNativeObject"));
                vertices.Clear();
                vertices.Add(vor);
            }
        }
        if (vertices.Count > 0)
        {
            JsProxyAsync.InvokeJsSync(this.PreparePartialString(i, vertices, Point3.VerticesToString, "modelData", "addSupportNativeObject"));
        }
        vertices.Clear();
        // Triangle batches start their numbering at 0 again, separate from the vertex batches.
        i = 0;
        var indices = new List<TriangleIndices>();
        foreach (var tor in supportTriangles)
        {
            if (indices.Count < 1048576)
            {
                indices.Add(tor);
            }
            else
            {
                JsProxyAsync.InvokeJsSync(this.PreparePartialString(i++, indices, TriangleIndices.IndicesToString, "modelData", "addSupportNativeTri"));
                indices.Clear();
                indices.Add(tor);
            }
        }
        if (indices.Count > 0)
        {
            JsProxyAsync.InvokeJsSync(this.PreparePartialString(i, indices, TriangleIndices.IndicesToString, "modelData", "addSupportNativeTri"));
        }
        indices.Clear();

        // Sent only after all vertex and triangle batches, so the UI shows the hint from fully
        // received buffers.
        var js = JsProxyAsync.StartAngularString("modelData", "showSupportHint");
        js.Append(";'");
        js.Append("';");
        JsProxyAsync.InvokeJs(js.ToString());
        js.Clear();
    }

    /// <summary>
    /// if user clicked and add support point
    /// </summary>
    /// <param name="points"></param>
    /// <param name="type">tip type</param>
    /// <param name="size">tip size(radius)</param>
    /// <param name="ballSize"></param>
    /// <param name="tipDepth"></param>
    /// <param name="tipSize"></param>
    /// <param name="tipLength"></param>
    /// <param name="pillarSize"></param>
    /// <param name="branchSize"></param>
    /// <param name="numberBottomTips"></param>
    /// <param name="tipLengthDown"></param>
    /// <param name="allTipLengthsAreNotSame"></param>
    public void AddSupport(List<object> points, int type, float size, bool supportOffset, float ballSize, float tipDepth, float tipSize, float tipLength, float pillarSize, float branchSize, int numberBottomTips,
        float tipLengthDown, bool allTipLengthsAreNotSame)
    {
        var points2 = new List<Vector3>();
        // Each point must be a list holding at least three numbers that Convert.ToSingle accepts,
        // or this loop throws; a null points list throws as well.
        foreach (var p in points)
        {
            var temp = p as List<object>;
            points2.Add(new Vector3(Convert.ToSingle(temp[0]), Convert.ToSingle(temp[1]), Convert.ToSingle(temp[2])));
        }
        // The worker overload reads these by index, so the order here must match its unpacking.
        object[] args = { points2, type, size, supportOffset, ballSize, tipDepth, tipSize, tipLength, pillarSize, branchSize, numberBottomTips, tipLengthDown, allTipLengthsAreNotSame };
        Start(AddSupport, args);
    }

    /// <summary>
    /// if user clicked and add support point
    /// </summary>
    /// <param name="dw"></param>
    /// <param name="sender"></param>
    protected void AddSupport(object sender, DoWorkEventArgs dw)
    {
        var points = (List<Vector3>)((object[])dw.Argument)[0];
        var type = (int)((object[])dw.Argument)[1];
        var size = (float)((object[])dw.Argument)[2];
        var supportOffset = (bool)((object[])dw.Argument)[3];
        var ballSize = (float)((object[])dw.Argument)[4];
        var tipDepth = (float)((object[])dw.Argument)[5];
        var tipSize = (float)((object[])dw.Argument)[6];
        var tipLength = (float)((object[])dw.Argument)[7];
        var pillarSize = (float)((object[])dw.Argument)[8];
        var branchSize = (float)((object[])dw.Argument)[9];
        var numberBottomTips = (int)((object[])dw.Argument)[10];
        var tipLengthDown = (float)((object[])dw.Argument)[11];
        var allTipLengthsAreNotSame = (bool)((object[])dw.Argument)[12];
        // Progress 101 is shown together with the preparing message while the support is built.
        ReportProgress(
                "Calculating supports",
                101,
                "Calculating supports",
                "Preparing supports");

        ISupportProvider support = null;
        if (TabState.Printer.IsResin)
        {
            // The resin path uses every point passed in.
            support = TabState.ResinSupports.CreateSupportFromPoints(points, (PrimitiveKind)type, ballSize, tipDepth, tipSize, tipLength, pillarSize, numberBottomTips, branchSize, tipLengthDown, allTipLengthsAreNotSame, TabState.Printer.BuildPlatform());
        }
        else
        {
            // The FDM token comes from the task that StopAddSupport stops.
            var token = TabState.GetArchive().GetTokenSource(SolviTecTasks.SupportServiceAddSupportStructure).Token;
            try
            {
                // Only the first point is used for FDM. The callback lets the data manager tell
                // the UI that adding failed; a null result then leads to the generic failure
                // branch below.
                var newSupport = TabState.DataManager.AddSupportAt(points.First().X, points.First().Y, points.First().Z, (PrimitiveKind)type, size, supportOffset, token, () => JsProxyAsync.InvokeAngularJs("modelData", "addSupportFailed"));
                if (newSupport != null)
                {
                    var result = new ShellGenerator().Extrude(newSupport.Polygons, GetSimplifyDistance(), TabState.Configuration.SL_ContourOffset, TabState.Configuration.SliceThickness, false);
                    newSupport.Points = result.GetPoints();
                    newSupport.Triangles = result.GetTriangles();
                    support = newSupport;
                }
            } catch (OperationCanceledException)
            {
                // Cancellation is reported to the UI as a generation failure and progress is
                // closed, unlike GenerateSupport, where a cancelled task returns silently.
                JsProxyAsync.InvokeAngularJs("modelData", "generateSupportFailure");
                ReportProgress(string.Empty, -1);
                return;
            }
        }
        // A cancelled task returns here without closing the progress display.
        if (TabState.IsTaskCanceled)
        {
            return;
        }

        if (support != null)
        {
            if (TabState.Printer.IsResin)
            {
                // A colliding resin support is parked and the UI is given its id to call
                // LoadSupportWithCollisions; progress closes, and nothing is drawn yet.
                if (((SupportGeneratorBase)support).NeedsRecalculation)
                {
                    TabState.ResinSupports.SetSupportWithCollision((SupportGeneratorBase)support);
                    JsProxyAsync.InvokeAngularJs("modelData", "loadSupportWithCollision", ((SupportGeneratorBase)support).SupportId);
                    ReportProgress(string.Empty, -1);
                    return;
                }
                ShowAddSupport(support.PointsView(), support.TrianglesView(), support.GetSupportModel(), ((SupportGeneratorBase)support).Nodes);
            } else
            {
                ShowAddSupport(support.PointsView(), support.TrianglesView(), support.GetSupportModel());
            }
            JsProxyAsync.InvokeAngularJs("modelData", "buildLeafTexture");
            ReportProgress(string.Empty, -1);
        }
        else
        {
            JsProxyAsync.InvokeAngularJs("modelData", "generateSupportFailure");
            ReportProgress(string.Empty, -1);
        }
    }

    /// <summary>
    /// Show new support on ui
    /// </summary>
    /// <param name="supportVertices">vertices of support</param>
    /// <param name="supportTriangles">triangles of support</param>
    /// <param name="support">support with guide points</param>
    /// <param name="supportParts"></param>
    protected void ShowAddSupport(List<Point3> supportVertices, List<TriangleIndices> supportTriangles, SupportModel support, List<SupportPart> supportParts = null)
    {
        // Uses the same batching as ShowHintSupport, but each batch is tagged with the support id,
        // so the UI files the data under that support.
        var i = 0;
        var vertices = new List<Point3>();
        foreach (var vor in supportVertices)
        {
            if (vertices.Count < 1048576)
            {
                vertices.Add(vor);
            }
            else
            {
                JsProxyAsync.InvokeJsSync(this.PreparePartialString(i++, vertices, Point3.VerticesToString, "modelData", "addSupportNativeObject", support.Id.ToString()));
                vertices.Clear();
                vertices.Add(vor);
            }
        }
        if (vertices.Count > 0)
        {
            JsProxyAsync.InvokeJsSync(this.PreparePartialString(i, vertices, Point3.VerticesToString, "modelData", "addSupportNativeObject", support.Id.ToString()));
        }
        vertices.Clear();
        i = 0;
        var indices = new List<TriangleIndices>();
        foreach (var tor in supportTriangles)
        {
            if (indices.Count < 1048576)
            {
                indices.Add(tor);
            }
            else
            {
                JsProxyAsync.InvokeJsSync(this.PreparePartialString(i++, indices, TriangleIndices.IndicesToString, "modelData", "addSupportNativeTri", support.Id.ToString()));
                indices.Clear();
                indices.Add(tor);
            }
        }
        if (indices.Count > 0)
        {
            JsProxyAsync.InvokeJsSync(this.PreparePartialString(i, indices, TriangleIndices.IndicesToString, "modelData", "addSupportNativeTri", support.Id.ToString()));
        }
        indices.Clear();

        // Parts are loaded after the mesh batches and before the final add call, under the
        // support's own id.
        if(supportParts != null)
        {
            LoadSupportParts(supportParts, support);
        }

        // Final call: the serialized support model with its id ends the add, after all batched
        // geometry has arrived.
        var js = JsProxyAsync.StartAngularString("modelData", "addSupportNativeId");
        var gu = JsonConvert.SerializeObject(support);
        js.Append(gu);
        js.Append($"';'{support.Id}','")
            .Append("';");
        JsProxyAsync.InvokeJs(js.ToString());
        js.Clear();
    }

    /// <summary>
    /// if support point is not generate user can back from task
    /// </summary>
    public void StopAddSupport()
    {
        // Stops the archive task whose token the FDM add path uses.
        TabState.GetArchive().Stop(SolviTecTasks.SupportServiceAddSupportStructure);
    }

    #endregion

    #region Resin presets
    /// <summary>
    /// Get default support preset for selected material
    /// </summary>
    /// <param name="materialId"></param>
    /// <returns></returns>
    public int GetDefaultPreset(string materialId)
    {
        // Matches the material id against the ids of all printing profiles; if none matches, the
        // fixed preset 2 is returned.
        var profile = TabState.Settings.AllPrintingProfiles.FirstOrDefault(pp => pp.Id == materialId);
        if (profile != null)
        {
            // Takes the first element at each of four nesting levels; an empty level makes First
            // throw.
            return profile.Elements.First().Elements.First().Elements.First().Elements.First().ResinConfiguration.DefaultSupportPreset;
        }
        return 2;
    }
    #endregion

    #region Resin support params
    /// <summary>
    /// Get supports params from config.ini
    /// </summary>
    /// <param name="reloadConfig"></param>
    /// <returns></returns>
    public object GetSupportParams(bool reloadConfig)
    {
        // Reloading refreshes the configuration and then resets support params and checkboxes, so
        // the values serialized below come from the refreshed configuration.
        if (reloadConfig)
        {
            TabState.Settings.RefreshConfiguration();
            TabState.Settings.ResetSupportParams(false);
            TabState.Settings.ResetSupportCheckboxes();
        }
        // Returns a JSON string typed as object, so the JS side receives text to parse.
        return JsonConvert.SerializeObject(new SupportParamsToJson()
        {
            SmartBridges = TabState.Settings.Bridges,
            SupportLite = TabState.Settings.SupportLite,
            XyGap = TabState.Settings.XyGap,
            ZGap = TabState.Settings.ZGap,
            SupportDensity = TabState.Settings.SupportDensity,
            Angle = TabState.Settings.Angle,
            Offset = TabState.Settings.SupportOffset,
            Pyramid = TabState.Settings.SupportPyramid,
            SupportSurfaceLayers = TabState.Settings.SupportSurfaceLayers,
            SupportSurfaceDensity = TabState.Settings.SupportSurfaceDensity,
            SupportBottoms = TabState.Settings.SupportBottoms,
            SupportBottomDensity = TabState.Settings.SupportBottomDensity,
            DefaultPreset = TabState.ResinConfiguration.DefaultSupportPreset,
            AvailablePresets = new
            {
                automatic = (TabState.ResinConfiguration.AvailableSupportPresets & 1) != 0,
                balanced = (TabState.ResinConfiguration.AvailableSupportPresets & 2) != 0,
                custom = (TabState.ResinConfiguration.AvailableSupportPresets & 4) != 0
            }
        });
    }
    /// <summary>
    /// Set supports params in config.ini
    /// </summary>
    /// <param name="angle"></param>
    /// <param name="supportLite"></param>
    /// <param name="smartBridges"></param>
    /// <param name="xyGap"></param>
    /// <param name="zGap"></param>
    /// <param name="supportDensity"></param>
    /// <param name="offset"></param>
    /// <param name="pyramid"></param>
    public void SetSupportParams(
        int angle,
        bool supportLite,
        bool smartBridges,
        float xyGap,
        int zGap,
        float supportDensity,
        bool offset,
        bool pyramid)
    {
        TabState.Settings.Angle = angle;
        TabState.Settings.SupportLite = supportLite;
        TabState.Settings.Bridges = smartBridges;
        TabState.Settings.XyGap = xyGap;
        TabState.Settings.ZGap = zGap;
        TabState.Settings.SupportDensity = supportDensity;
        TabState.Settings.SupportOffset = offset;
        TabState.Settings.SupportPyramid = pyramid;
        // Marks the values as changed outside the print settings screen before they are saved.
        TabState.Settings.SupportParamsUpdatedOutsidePrintSettings = true;

        // Persists the updated settings at once, using the current language and printer, so the
        // values outlive this tab.
        var settingsManager = new PrintSettingsManager(TabState.Settings, ApplicationState.AppDataPath);
        settingsManager.SaveSettings(TabState.GetAppEnvironment().GetLanguage(), TabState.Printer, null);
    }
    #endregion

    #region Load supports

    /// <summary>
    /// Load parts of support
    /// </summary>
    /// <param name="supportParts">parts of support</param>
    /// <param name="support">root support</param>
    /// <param name="guid">guid of sending part</param>
    protected void LoadSupportParts(List<SupportPart> supportParts, SupportModel support, string guid = null)
    {
        // Nothing is sent while the printer reports movable-busy; callers get no sign that the
        // parts were skipped.
        if (!TabState.Printer.IsMovableBusy)
        {
            var k = 0;
            var supportPartsList = new List<SupportPart>();
            foreach (var supportPart in supportParts)
            {
                if (supportPartsList.Count < 1048576)
                {
                    supportPartsList.Add(supportPart);
                }
                else
                {
                    // The id is resolved only when a batch is actually sent, so an empty parts
                    // list never touches support.Id.
                    if (guid == null)
                    {
                        guid = support.Id.ToString();
                    }

                    JsProxyAsync.InvokeJsSync(this.PreparePartialString(k++, supportPartsList, SupportPart.AppendPartsTo, SharedConstants.ModelData, "addSupportPartsNative", guid));
                    supportPartsList.Clear();
                    supportPartsList.Add(supportPart);
                }
            }
            if (supportPartsList.Count > 0)
            {
                if (guid == null)
                {
                    guid = support.Id.ToString();
                }
                // Sends the last partial batch; as in the mesh senders, each batch is at most
                // 1048576 parts and numbered in order.
                JsProxyAsync.InvokeJsSync(this.PreparePartialString(k++, supportPartsList, SupportPart.AppendPartsTo, SharedConstants.ModelData, "addSupportPartsNative", guid));
            }
            supportPartsList.Clear();
        }
    }
    #endregion

    #region Resin load supports collisions
    /// <summary>
    /// Load support with collisions
    /// </summary>
    /// <param name="id"></param>
    public void LoadSupportWithCollisions(object id)
    {
        // Reached through the UI after a colliding support was parked; a cancelled task leaves it
        // parked and the progress display open.
        if (id == null || TabState.IsTaskCanceled)
        {
            return;
        }

        var support = TabState.ResinSupports.GetSupport(new Guid((string)id));
        if (support != null)
        {
            // Moves the support out of the collision set and into ChangedSupports before showing
            // it as a newly added support.
            TabState.ResinSupports.RemoveSupportFromCollisions(support.SupportId);
            TabState.ResinSupports.ChangedSupports.Add(support);
            ShowAddSupport(support.ModelPoints, support.ModelTriangleIndices, support.GetSupportModel(), support.Nodes);
            JsProxyAsync.InvokeAngularJs("modelData", "buildLeafTexture");
        }
        else
        {
            JsProxyAsync.InvokeAngularJs("modelData", "generateSupportFailure");
        }
        // Closes progress on both paths, ending the display left open when the support was parked.
        ReportProgress(string.Empty, -1);
    }

    /// <summary>
    /// Load support with collisions
    /// </summary>
    public void LoadChangedSupportsWithCollisions()            
    {
        if (TabState.IsTaskCanceled)
        {
            return;
        }

        ReportProgress("Finalizing supports", 101);
        // Shows every parked support as an update to an existing one, then clears the batch so a
        // later call does not send it again.
        foreach (var support in TabState.ResinSupports.GetChangedSupports()) 
        {
            ShowChangeSupport(support.ModelPoints, support.ModelTriangleIndices, support.GetSupportModel(), support.Nodes);
        }
        TabState.ResinSupports.ClearChangedSupports();
        ReportProgress(string.Empty, -1);
    }

    /// <summary>
    /// Remove all collisions support
    /// </summary>
    public void RemoveAllTmpSupportWithCollision() 
    {
        // Drops the parked batch without showing it, for example when the user declines the
        // collision result.
        TabState.ResinSupports.ClearChangedSupports();
    }
    #endregion

    #region Resin support guide points

    /// <summary>
    /// Calculate support tip on given guide point for UI illustration
    /// </summary>
    /// <param name="point"></param>
    /// <returns></returns>
    public object CalculateSupportPoint(string point)
    {
        // The point must be JSON for a Vector3; the picked tip is serialized back as a JSON string
        // for display.
        return JsonConvert.SerializeObject(TabState.ResinSupports.PickSupportPoint(JsonConvert.DeserializeObject<Vector3>(point)));
    }

    /// <summary>
    /// Remove support illustration
    /// </summary>
    public void RemoveSupportPoint()
    {
        // Reverses the last pick from CalculateSupportPoint; the two are expected to be called as
        // a pair.
        TabState.ResinSupports.UndoLastPick();
    }

    /// <summary>
    /// Change guide position on given support
    /// </summary>
    /// <param name="partId"></param>
    /// <param name="supportId"></param>
    /// <param name="newPosition"></param>
    /// <param name="checkCollision"></param>
    public void ChangeSupportPosition(object partId, object supportId, string newPosition, bool checkCollision)
    {
        // Only partId is null-checked; supportId and newPosition must be valid, or the Guid
        // constructor or deserializer throws.
        if (partId == null)
        {
            return;
        }

        var support = TabState.ResinSupports.MoveSupport(new Guid((string)partId), new Guid((string)supportId), JsonConvert.DeserializeObject<Vector3>(newPosition), checkCollision);
        if(support != null)
        {
            // A move that creates a collision follows the same park-and-load path as
            // ChangeSupports; otherwise the moved support is redrawn at once.
            if (support.NeedsRecalculation)
            {
                TabState.ResinSupports.SetChangedSupports(new List<SupportGeneratorBase> { support });
                JsProxyAsync.InvokeAngularJs("modelData", "loadSupportsWithCollision");
            }
            else 
            {
                ShowChangeSupport(support.ModelPoints, support.ModelTriangleIndices, support.GetSupportModel(), support.Nodes);
            }
        }
    }

    #endregion

    #endregion

}
