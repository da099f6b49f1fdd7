/*
 * Holds the model-editing operations shared by every project tab: loading, copying, pasting,
 * deleting, arranging, auto-rotating, splitting and adding extruded text to the models of the
 * current tab. Each operation works on the tab's shared model list and, once it changes something,
 * pushes the result to the web view through script calls on named controllers. Long jobs run as
 * background workers that receive their parameters packed in an object array. They lock the tab,
 * report progress, and in their completion and error paths unlock it and send the lock flag back
 * to the view. Subclasses supply how model files are actually loaded, through the abstract load
 * methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using Melvidor.Algorithms.AutoArrange;
using Melvidor.Algorithms.AutoRotate;
using Melvidor.Data;
using Melvidor.Shared;
using Melvidor.Shared.Abstracts.Files;
using Melvidor.Shared.Abstracts.View.Services.Project;
using Melvidor.Shared.Models.Scene;
using Melvidor.Shared.Helpers;
using Melvidor.Threading.Enums;
using Newtonsoft.Json;
using System.IO;
using App.Project.Commands;
using App.Resin.Printing;
using AutoArrangement;
using Callbacks;
using MeshRepair;
using Memory;
using ModelSplitting;
using ModelSync;
using OrientationSearch;
using ShapeExtrusion;
using WebBridge;
using Melvidor.Shared.Interop;

namespace Melvidor.Shared.Abstracts.View.Services.Project
{
    public abstract class BaseProjectModelService : BaseService
    {
        /// <summary>
        /// Text shown as the file field of model-loading and analyzing progress reports, and used
        /// as the message of the repair warning and error boxes; it starts empty.
        /// </summary>
        protected string _file;

        private readonly IResinFileFormats _fileExtensionService;

        protected readonly IRecentFiles RecentFiles;
        protected readonly IModelSync ZprojFileFactory;
        protected readonly IAutoArranger AutoArrangeService;
        protected readonly IClipboardService Clipboard;

        /// <summary>
        /// Resolves each collaborator with GetRequiredService, so construction throws if any of
        /// these services is not registered in the container.
        /// </summary>
        protected BaseProjectModelService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
            _file = "";

            _fileExtensionService = serviceProvider.GetRequiredService<IResinFileFormats>();
            RecentFiles = serviceProvider.GetRequiredService<IRecentFiles>();
            ZprojFileFactory = serviceProvider.GetRequiredService<IModelSync>();
            AutoArrangeService = serviceProvider.GetRequiredService<IAutoArranger>();
            Clipboard = serviceProvider.GetRequiredService<IClipboardService>();
        }

        /// <summary>
        /// Drops the computed resin layers and slices from the tab state, leaving the models
        /// themselves untouched.
        /// </summary>
        public void ClearFinalModel()
        {
            TabState.ResinLayers = null;
            TabState.Slices = null;
        }

        /// <summary>
        /// With an explicit path, the model loads only if the file exists; a missing path returns
        /// without any message. Without a path, the file list comes from the project commands
        /// service, read inside a main-thread callback.
        /// </summary>
        public void AddModel(bool repair, string? path = null)
        {
            if (path != null)
            {
                if (File.Exists(path))
                {
                    LoadPickedModels([path], repair);
                }
                return;
            }

            List<string>? files = null;

            var filePicker = ServiceProvider.GetRequiredService<IProjectCommands>();
            JsProxyAsync.InvokeOnMainThread(() =>
            {
                files = filePicker.GetRecentFiles();
            });

            // Focus goes back to the browser before the null check, so it is restored even when
            // the picker yields no files.
            JsProxyAsync.FocusActiveBrowser();

            if (files == null)
            {
                return;
            }

            LoadPickedModels(files, repair);
        }

        /// <summary>
        /// Expects a JSON array of paths. It keeps only entries that exist on disk and whose
        /// extension, including its leading dot, is among the supported format names, compared
        /// case-insensitively. Dropped entries produce no message, and loading always requests
        /// repair.
        /// </summary>
        public void AddModels(string paths)
        {
            List<string> filesList = JsonConvert.DeserializeObject<List<string>>(paths)
                .Where(f => File.Exists(f) && _fileExtensionService.AllFormatNames().Contains(Path.GetExtension(f), StringComparer.InvariantCultureIgnoreCase)).ToList();

            if (!filesList.Any())
            {
                return;
            }

            LoadPickedModels(filesList, true);
        }

        /// <summary>
        /// Copying is driven by the view script, which decides which models are selected.
        /// </summary>
        public void Copy()
        {
            JsProxyAsync.FocusActiveBrowserAndExecuteAngularScriptAsync(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "obj.copyModel()");
        }

        /// <summary>
        /// Pasting is only forwarded in the Arrange state and only when the clipboard currently
        /// holds data; otherwise nothing happens.
        /// </summary>
        public void Paste()
        {
            if (ApplicationState.GetCurrentWindow().CurrentProjectState == ProjectStateTypes.Arrange)
            {
                if (Clipboard.GetClipboardData() != null)
                {
                    JsProxyAsync.FocusActiveBrowserAndExecuteAngularScriptAsync(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "playObj.pasteModel()");
                }
            }
        }

        /// <summary>
        /// Routes "select all" to the models controller in Arrange and to the 2D supports canvas in
        /// Preparation; any other state does nothing.
        /// </summary>
        public void SelectAllModelsOrSupports()
        {
            switch (ApplicationState.GetCurrentWindow().CurrentProjectState)
            {
                case ProjectStateTypes.Arrange:
                    JsProxyAsync.FocusActiveBrowserAndExecuteAngularScriptAsync(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "obj.selectAll()");
                    break;

                case ProjectStateTypes.Preparation:
                    JsProxyAsync.FocusActiveBrowserAndExecuteAngularScriptAsync(JsGlobals.CANVAS_2D_PLANAR_ZSUPPORTS, "cS2d.selectAll()");
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Deletion targets depend on the state: models in Arrange, only while the tab is not
        /// locked by a running job; supports in Preparation; and result models in AutoRotate.
        /// </summary>
        public void DeleteModelOrSupport()
        {
            switch (ApplicationState.GetCurrentWindow().CurrentProjectState)
            {
                case ProjectStateTypes.Arrange:
                    if (!TabState.GetIsLocked())
                    {
                        JsProxyAsync.FocusActiveBrowserAndExecuteAngularScriptAsync(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "obj.deleteModel()");
                    }
                    break;

                case ProjectStateTypes.Preparation:
                    JsProxyAsync.FocusActiveBrowserAndExecuteAngularScriptAsync(JsGlobals.CANVAS_2D_PLANAR_ZSUPPORTS, "cS2d.deleteSupport()");
                    break;

                case ProjectStateTypes.AutoRotate:
                    JsProxyAsync.FocusActiveBrowserAndExecuteAngularScriptAsync(JsGlobals.THREE_RESULTS_ANGULAR_CONTROLLER, "threeObj.deleteModel()");
                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// Both loading and repairing are stopped, because a model load can be in either phase when
        /// the user cancels.
        /// </summary>
        public void StopAddModel()
        {
            TabState.GetArchive().Stop(SolviTecTasks.ModelLoader);
            TabState.GetArchive().Stop(SolviTecTasks.ModelRepairer);
        }

        /// <summary>
        /// Warns the view when free physical memory falls below the share left over by the history
        /// memory limit. Example: a limit of 80 gives 100 - 80 = 20, then 0.2, so the warning fires
        /// once free/total drops under 0.2. A limit of 100 or more is clamped to 1, giving a 0.01
        /// threshold.
        /// </summary>
        public void CheckMemory()
        {
            SystemMemoryInfo memoryInfo = CallbackHost.Handler.Invoke();

            double percent = 0.3;

            percent = 100 - ApplicationState.AppSettings.HistoryMemoryLimit;

            // Keeps the threshold at least one percent, so a limit at or above 100 still leaves a
            // working check.
            if (percent < 1)
            {
                percent = 1;
            }

            percent /= 100;
            if (memoryInfo.FreePhysicalMemory / memoryInfo.TotalVisibleMemorySize < percent)
            {
                var sb = JsProxyAsync.StartAngularString(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "historyMemoryLimit");
                sb.Append(");");
                JsProxyAsync.InvokeJsSync(sb.ToString());
            }
        }

        /// <summary>
        /// Stores deep copies of the current window's models whose ids match the given strings.
        /// Later edits to the originals therefore do not change what is on the clipboard.
        /// </summary>
        public void CopyToClipboard(List<object> guids)
        {
            if (guids == null)
                return;

            // Single throws unless exactly one registered window equals the current window, so the
            // current window must be in the window map.
            int i = ApplicationState.GetWindowsById().Single(x => x.Value == ApplicationState.GetCurrentWindow()).Key;

            Clipboard.CopyToClipboard(ApplicationState.GetWindowsById()[i].Models.Where(x =>
                    guids.Contains(x.Id.ToString())).Select(x => x.DeepCopy(false))
                .ToList<Model3>());
        }

        /// <summary>
        /// Pasted models are shallow copies of the clipboard entries. Each one is placed at the
        /// centre of the build platform, at X/2, Y/2 and Z 0, and the tab is then marked as edited.
        /// </summary>
        public void PasteModel()
        {
            if (!ApplicationState.GetCurrentWindow().CurrentProjectState.Contains(ProjectStateTypes.Arrange))
            {
                return;
            }
            // Clipboard data that is not a list of models is treated as an empty list, so
            // LoadModels still runs, but with nothing to add.
            var modelList = (from o in Clipboard.GetClipboardData() as List<Model3> ?? new List<Model3>()
                             select o.ShallowCopy())
                .ToList();

            LoadModels(modelList, m => { return m.Move = new Melvidor.Data.Point3(TabState.Printer.BuildPlatform().X / 2, TabState.Printer.BuildPlatform().Y / 2, 0); }, null, true);
            TabState.SetIsCancelled(true);
            JsProxyAsync.SetTabTitleEdited(true);
        }

        /// <summary>
        /// Keeps only the models whose ids are in the JSON list and removes every other model from
        /// the tab; memory is freed while the lock is still held.
        /// </summary>
        public void DeleteHiddenModels(string? guids)
        {
            if (guids is null)
            {
                return;
            }

            var ids = JsonConvert.DeserializeObject<List<Guid>>(guids);

            lock (TabState.GetSyncRoot())
            {
                // Walking backwards keeps the indices of the entries not yet visited valid after
                // each RemoveAt.
                for (int i = TabState.Models.Count - 1; i >= 0; i--)
                {
                    if (!ids.Contains(TabState.Models[i].Id))
                    {
                        TabState.Models.RemoveAt(i);
                    }
                }

                ApplicationState.FreeMemory();
            }
        }

        /// <summary>
        /// Ids arrive as strings and are converted with the Guid constructor, which throws on a
        /// malformed id before any model is removed.
        /// </summary>
        public void DeleteModel(List<object>? guids)
        {
            if (guids is null)
            {
                return;
            }

            var ids = guids.Select(g => new Guid((string)g)).ToList();

            lock (TabState.GetSyncRoot())
            {
                for (int i = TabState.Models.Count - 1; i >= 0; i--)
                {
                    if (ids.Contains(TabState.Models[i].Id))
                    {
                        TabState.Models.RemoveAt(i);
                    }
                }
            }

            // Memory is freed after the lock is released, then the edited and cancelled flags are
            // set to whether any models remain.
            ApplicationState.FreeMemory();

            var modelsExists = TabState.Models.Count > 0;
            TabState.SetIsCancelled(modelsExists);
            JsProxyAsync.SetTabTitleEdited(modelsExists);
        }

        /// <summary>
        /// Arranges one model against either the listed models or, when ids is null, the tab's
        /// entire model list. The serialized result is returned whether or not TryArrange
        /// succeeded; on failure the user also gets the "no space" message.
        /// </summary>
        public object? AutoArrangeModel(object guid, List<object>? ids)
        {
            var id = new Guid((string)guid);
            var model = TabState.Models.FirstOrDefault(m => m.Id == id);
            AutoArrangedModel result;
            IList<Model3> models = new List<Model3>();

            if (ids != null)
            {
                foreach (var m in TabState.Models)
                {
                    if (ids.Contains(m.Id.ToString()!))
                    {
                        models.Add(m);
                    }
                }
            }
            else
            {
                models = TabState.Models;
            }

            // try auto arrange
            if (!AutoArrangeService.TryArrange(model!, models, TabState.Printer, out result))
            {
                // no space for new model, show message
                ShowMessageBox(MessageBoxType.Information, null, QMLMessages.FILE_NO_SPACE_FOR_NEW_MODEL, false);
            }

            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// Passes the ids to Arrange, which matches them against each model id's string form.
        /// </summary>
        public object? AutoArrange(List<object> ids)
        {
            return Arrange(ids.ToArray());
        }

        /// <summary>
        /// All ids are parsed before any work starts, so one unparsable id in either list returns
        /// null without locking the tab.
        /// </summary>
        public object? AutoArrangeSplit(List<object> splitIds, List<object> allIds)
        {
            var splitGuids = new List<System.Guid>();
            var allGuids = new List<System.Guid>();
            foreach (var id in splitIds)
            {
                if (!System.Guid.TryParse((string)id, out var guid))
                {
                    return null;
                }
                splitGuids.Add(guid);
            }
            foreach (var id in allIds)
            {
                if (!System.Guid.TryParse((string)id, out var guid))
                {
                    return null;
                }
                allGuids.Add(guid);
            }
            return ArrangeSplit(splitGuids, allGuids);
        }

        /// <summary>
        /// Arranges only the models whose ids are listed; a null array leaves the list empty. The
        /// tab is locked for the duration, and both the failure path and the success path unlock it
        /// and resend the flag to the view.
        /// </summary>
        protected object? Arrange(object[]? ids)
        {
            TabState.SetIsLocked(true);
            JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());

            List<AutoArrangedModel>? allResults;
            IList<Model3> models = new List<Model3>();


            if(ids != null)
            {
                foreach (var m in TabState.Models)
                {
                    if(ids.Contains(m.Id.ToString()!))
                    {
                        models.Add(m);
                    }
                }
            }

            if (!AutoArrangeService.TryArrangeAll(models, TabState.Printer, out allResults))
            {
                ShowMessageBox(MessageBoxType.Information, null, QMLMessages.FILE_NO_SPACE_FOR_NEW_MODEL, false);
                TabState.SetIsLocked(false);
                JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());
                return null;
            }

            TabState.SetIsLocked(false);
            JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());
            return JsonConvert.SerializeObject(allResults);
        }

        /// <summary>
        /// Arranges the split parts one at a time. Each part is placed against the models from
        /// allModelsIDs that are not still waiting in the pending list. Example: split [A,B], all
        /// [A,B,C]. For A the pending list is [B], so the obstacles are A and C. For B it is empty,
        /// so the obstacles are A, B and C. Any failure stops the loop and returns null.
        /// </summary>
        protected object? ArrangeSplit(List<System.Guid> splitModelsIDs, IEnumerable<System.Guid> allModelsIDs)
        {
            TabState.SetIsLocked(true);
            JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());

            List<AutoArrangedModel> allResults = new List<AutoArrangedModel>();

            //Create list of models which will be arranged
            var notArrangedModelsIDs = new List<Guid>();
            notArrangedModelsIDs.AddRange(splitModelsIDs);

            foreach (var id in splitModelsIDs)
            {
                // Removing the id before building the obstacle list means the current model and
                // all earlier parts count as already placed.
                notArrangedModelsIDs.Remove(id);

                var model = TabState.Models.FirstOrDefault(x => x.Id == id);
                // An unknown id unlocks the tab, re-sends the flag to the view and returns null.
                if (model is null)
                {
                    TabState.SetIsLocked(false);
                    JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());
                    return null;
                }

                var notArrangedModels = TabState.Models.Where(x => allModelsIDs.Contains(x.Id) && !notArrangedModelsIDs.Contains(x.Id)).ToList();

                if (AutoArrangeService.TryArrange(model, notArrangedModels, TabState.Printer, out var autoArranged))
                {
                    allResults.Add(autoArranged);
                }
                else
                {
                    ShowMessageBox(MessageBoxType.Information, null, QMLMessages.FILE_NO_SPACE_FOR_NEW_MODEL, false);
                    TabState.SetIsLocked(false);
                    JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());
                    return null;
                }
            }

            TabState.SetIsLocked(false);
            JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());
            return JsonConvert.SerializeObject(allResults);
        }

        /// <summary>
        /// Progress callback handed to the orientation search; it reports under the auto-rotate
        /// title.
        /// </summary>
        protected void AutoRotateModelsProgress(int progress)
        {
            ReportProgress(QMLMessages.AUTOROTATE_PROGRESS_TITLE, progress, string.Empty, string.Empty, "", "");
        }

        /// <summary>
        /// The argument order must match the indices that the worker overload reads back.
        /// </summary>
        public void AutoRotateModels(List<object> ids, int angle, bool isOneClickPrint, bool isCloud, string deviceId, bool isPrintOnDevice)
        {
            var args = new object[] { ids, angle, isOneClickPrint, isCloud, deviceId, isPrintOnDevice };
            StartNew(AutoRotateModels, args);
        }

        /// <summary>
        /// Background worker that finds preferred orientations for each listed model and sends them
        /// to the view as four maps keyed by id: support area, support volume, bottom, and mixed.
        /// Only the support-area map carries the printer's resin flag. The other three always send
        /// false.
        /// </summary>
        protected void AutoRotateModels(object sender, DoWorkEventArgs args)
        {
            TabState.SetIsLocked(true);
            JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());

            var ids = (List<object>)((object[])args.Argument!)[0];
            var angle = (int)((object[])args.Argument!)[1];
            var isOneClickPrint = (bool)((object[])args.Argument!)[2];
            var isCloud = (bool)((object[])args.Argument!)[3];
            var deviceId = (string)((object[])args.Argument!)[4];
            var isPrintOnDevice = (bool)((object[])args.Argument!)[5];

            ReportProgress(QMLMessages.AUTOROTATE_PROGRESS_TITLE, 0, "", "", "", "");

            var results = new Dictionary<string, AutoRotateResult>();
            var counter = 0;

            var algorithm = new AutoRotateCalculator();
            try
            {
                // Uses the token of the AutoRotate task, which StopAutoRotateModels stops;
                // cancellation surfaces as OperationCanceledException.
                var token = TabState.GetArchive().GetTokenSource(SolviTecTasks.AutoRotate).Token;
                foreach (var id in ids)
                {
                    // Orientation runs on a copy with its transform applied and without its offset
                    // (withPosition false); unknown ids are skipped but still counted.
                    var model = TabState.Models.FirstOrDefault(m => m.Id == new Guid((string)id))?.GetTransformedModel(withPosition: false);

                    if (model != null)
                    {
                        // calculate the best orientation for support, volume and mixed
                        var result = algorithm.FindBestOrientations(model, counter, ids.Count, angle, TabState.Printer.IsResin, TabState.Printer.BuildPlatform(), TabState.Printer.ResinExposure(), AutoRotateModelsProgress, token);

                        // Keys are the id strings as received, so the view can look results up
                        // with the same values it sent.
                        results.Add((string)id, result);
                    }
                    // The counter also advances for ids that match no model, so the values passed
                    // to the search keep counting against the full ids.Count.
                    counter++;
                }
                JsProxyAsync.FireEvent("autoRotateEnabled", JsonConvert.SerializeObject(
                    new
                    {
                        orientations = new
                        {
                            orientations = results.ToDictionary((kv) => kv.Key, (kv) => kv.Value.BestSupportArea),
                            isResin = TabState.Printer.IsResin
                        },
                        volumes = new
                        {
                            orientations = results.ToDictionary((kv) => kv.Key, (kv) => kv.Value.BestSupportVolume),
                            isResin = false
                        },
                        bottoms = new
                        {
                            orientations = results.ToDictionary((kv) => kv.Key, (kv) => kv.Value.BestBottom),
                            isResin = false
                        },
                        mixeds = new
                        {
                            orientations = results.ToDictionary((kv) => kv.Key, (kv) => kv.Value.BestMixed),
                            isResin = false
                        },

                        isOneClickPrint = isOneClickPrint,
                        isCloud = isCloud,
                        deviceId = deviceId,
                        isPrintOnDevice = isPrintOnDevice,
                    }));

                ReportProgress(string.Empty, -1, "", "", "", "");
                TabState.SetIsLocked(false);
                JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());

                // The closing message box is shown only when the rotation was not started as part
                // of one-click printing.
                if (!isOneClickPrint)
                    ShowMessageBox(MessageBoxType.Success, null, QMLMessages.NOT_ALL_MODELS_ARE_FILTERED_ERR_MESSAGE, true);

            }
            catch (OperationCanceledException) // If token is cancelled
            {
                ReportProgress(string.Empty, -1, "", "", "", "");
                TabState.SetIsLocked(false);
                JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());
            }
            catch
            {
                ReportProgress(string.Empty, -1, "", "", "", "");
                TabState.SetIsLocked(false);
                JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());
                ShowMessageBox(MessageBoxType.Error, null, QMLMessages.ERR_OCCURRED, false);
            }
        }

        public void StopAutoRotateModels()
        {
            TabState.GetArchive().Stop(SolviTecTasks.AutoRotate);
        }

        /// <summary>
        /// Background worker that splits models at a position along an axis. Parts not flagged as
        /// unrepaired are checked and repaired, then every part is added to the tab and pushed to
        /// the view. Finally the view receives the ids of the original models and of the parts. The
        /// argument array order must match the public overload.
        /// </summary>
        protected void SplitModel(object sender, DoWorkEventArgs args)
        {
            TabState.SetIsLocked(true);
            JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());

            var param = args.Argument as object[];
            var axis = param[0] as string;
            var position = (double)param[1];
            var guids = param[2] as List<object>;
            var splitOnlySelected = (bool)param[3];

            ReportProgress(QMLMessages.PROGRESS_SPLIT_MODELS, 101, "", "", "", "");

            var selectedModels = new List<Guid>();
            if (guids != null)
            {
                selectedModels = guids.Select(g => new Guid((string)g)).ToList();
            }

            var splitService = new ModelSplitter();

            // The splitter receives the axis in lower case, while the view receives it exactly as
            // passed in.
            var result = splitService.Split(axis.ToLower(), position, selectedModels, TabState.Models.ToList(), splitOnlySelected);
            foreach (var model in result.Item1.Where(model => !model.Unrepaired))
            {
                VerifyAndRepairModel(model);
            }

            // Parts are added under the tab's sync root, so other code holding that lock never
            // sees a partly updated model list.
            lock (TabState.GetSyncRoot())
            {
                foreach (var m in result.Item1)
                {
                    TabState.Models.Add(m);
                    // Each script call carries the model header as JSON, then its vertices, its
                    // triangle indices, and the overhang and edge view options as 0 or 1, in that
                    // order.
                    var sb = JsProxyAsync.StartAngularString(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "loadModelToThree");
                    var data = JsonConvert.SerializeObject(new
                    {
                        Model = new ThreeModel
                        {
                            Id = m.Id,
                            Name = System.IO.Path.GetFileName(m.Name),
                            Position = m.Move,
                            MirrorFlip = m.MirrorFlip,
                            TransformationMatrixes = m.TransformationMatrixes,
                            Unrepaired = m.Unrepaired,
                        },
                        IsNew = true,
                    });
                    sb.Append(data);
                    sb.Append(',');
                    Point3.VerticesToString(m.Vertices, sb);
                    sb.Append(',');
                    TriangleIndices.IndicesToString(m.Triangles, sb);
                    sb.Append(',');
                    sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.Overhangs));
                    sb.Append(',');
                    sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.ModelEdges));
                    sb.Append(");");
                    JsProxyAsync.InvokeJs(sb.ToString());
                    sb.Clear();
                }
            }

            dynamic resultObject = new ExpandoObject();

            resultObject.originalModels = result.Item2.Select(m => m.Id).ToList();
            resultObject.splitModels = result.Item1.Select(m => m.Id).ToList();
            // When the whole scene was split rather than only the selection, the view is told to
            // treat the originals as hidden.
            resultObject.hiddenModels = !splitOnlySelected;
            resultObject.axis = axis;

            var json = JsonConvert.SerializeObject(resultObject);

            JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "splitModel", json);

            ReportProgress(string.Empty, -1, "", "", "", "");
            TabState.SetIsLocked(false);
            JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());
        }

        /// <summary>
        /// Starts the split worker; the array order is axis, position, guids, splitOnlySelected.
        /// </summary>
        public void SplitModel(string axis, double position, List<object>? guids, bool splitOnlySelected)
        {
            object[] args = {axis, position, guids, splitOnlySelected};
            Start(SplitModel, args);
        }

        /// <summary>
        /// Each entry must be a dictionary with id, positionX, positionY, positionZ, mirrorFlip and
        /// matrix keys. Coordinates are parsed from their text form, a non-boolean mirrorFlip
        /// becomes false, and ids with no matching model are ignored.
        /// </summary>
        public void UpdateModelsPositions(List<object>? positions)
        {
            if (positions is null)
            {
                return;
            }

            foreach (var p in positions)
            {
                var d = (p as Dictionary<string, object>)!;
                var id = new Guid(d["id"].ToString()!);

                var model = TabState.Models.FirstOrDefault(m => m.Id == id);
                if (model != null)
                {
                    model.Move.X = double.Parse(d["positionX"].ToString()!);
                    model.Move.Y = double.Parse(d["positionY"].ToString()!);
                    model.Move.Z = double.Parse(d["positionZ"].ToString()!);
                    model.MirrorFlip = d["mirrorFlip"] as bool? ?? false;
                    var matrix = d["matrix"] as List<object>;
                    if (matrix != null)
                    {
                        model.ApplyMatrix(matrix.Select(x => x).ToList());
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the "path" entry of each dropped item. Every path is paired with a fresh
        /// empty memory stream and loaded with repair requested and the dropped flag set.
        /// </summary>
        public void LoadDroppedModels(List<object>? files)
        {
            if (files is null)
            {
                return;
            }

            var modelPaths = new List<string>();
            foreach (var f in files)
            {
                var d = (f as Dictionary<string, object>)!;
                modelPaths.Add(d.First(kv => kv.Key == "path").Value as string);
            }

            LoadModels(modelPaths, (o) =>
            {
                Stream ms = new MemoryStream();
                return new(o, ms);
            }, true, true);
        }

        protected void LoadModelProgress(object? sender, ProgressChangedEventArgs args)
        {
            var progress = args.ProgressPercentage;

            ReportProgress(QMLMessages.FILE_ADDING_MODEL_TO_PROJECT_TITLE, progress, "", "", _file, "");
        }

        /// <summary>
        /// OrderBy on a boolean puts false before true, so files whose text after the last dot is
        /// "zpoj" move to the end. OrderBy is stable, so the rest keep their order. Example:
        /// [a.zpoj, b.stl] becomes [b.stl, a.zpoj].
        /// </summary>
        protected List<string> OrderFiles(List<string> files)
        {
            return files.OrderBy(x => (x.Split('.').Last().ToLower() == "zpoj")).ToList();
        }

        /// <summary>
        /// Loading is left to subclasses: there are overloads for picked paths, for in-memory
        /// models with a position function, for generic sources given as a path and stream pair,
        /// and worker entry points.
        /// </summary>
        protected abstract void LoadModels2(object? sender, DoWorkEventArgs args );
        protected abstract void LoadModels(List<Model3> models, Func<Model3, Point3> position, string? fileName = null, bool fromPaste = false);
        protected abstract void LoadPickedModels(List<string> files, bool repair);
        protected abstract void LoadModels(object? sender, DoWorkEventArgs args);
        protected abstract void LoadModels<T>(List<T> files, Func<T, Tuple<string, Stream>> getExtensionAndStreamFunc, bool repair, bool isDropped = false);

        /// <summary>
        /// Progress callback passed to the mesh repairer; it reports under the analyzing title with
        /// the current file text.
        /// </summary>
        protected void AnalyzeModelProgress(int progress)
        {
            ReportProgress(QMLMessages.MODEL_ANALYZING_TITLE, progress, "", "", _file, "");
        }

        /// <summary>
        /// Returns true when the repairer produced a boolean result. A false result means the mesh
        /// needed changes: the model takes the repaired points and triangles, and a warning is
        /// shown. A non-boolean result returns false, with an error box unless the repair task was
        /// cancelled.
        /// </summary>
        protected bool VerifyAndRepairModel(Model3 model)
        {
            ReportProgress(QMLMessages.MODEL_ANALYZING_TITLE, 101, "", "", _file, "");

            var cancelToken = TabState.GetArchive().GetTokenSource(SolviTecTasks.ModelRepairer);

            MeshRepairer repairer = new MeshRepairer(model.Vertices, model.Triangles);

            if (repairer.RepairMesh(AnalyzeModelProgress, cancelToken) is bool result)
            {
                if (!result)
                {
                    model.Vertices = repairer.Points();
                    model.Triangles = repairer.Triangles();

                    ShowMessageBox(MessageBoxType.Warning, null, _file, true);
                }
                return true;
            }
            else if (!cancelToken.IsCancellationRequested)
            {
                ShowMessageBox(MessageBoxType.Error, null, _file, false);
            }
            return false;
        }

        public void SetModelViewPicture(string pictureUrl)
        {
            // Takes everything after the PNG data-URL prefix and decodes it as base64 to form the
            // tab thumbnail.
            var match = Regex.Match(pictureUrl, @"data:image/png;base64,(.*)");
            string imageAsBase64 = match.Groups[1].Value;

            TabState.SetThumbnail(Convert.FromBase64String(imageAsBase64));
        }

        /// <summary>
        /// Loads the bundled temp tower file from the Resources folder beside the executing
        /// assembly. The folder is found by cutting the assembly path at its last backslash. The
        /// file is opened as a read stream and loaded with repair and the dropped flag set.
        /// </summary>
        public void LoadTempTowerFloor()
        {
            string loc = Assembly.GetExecutingAssembly().Location;
            int index = loc.LastIndexOf('\\');
            loc = loc.Substring(0, index);

            List<string> files = new List<string>();
            files.Add (Path.Combine(loc, "Resources", "TempTower.PolyZ"));

            LoadModels(files, ( o ) =>
            {
                Stream ms = File.OpenRead(o);
                return new( o, ms );
            }, true, true);
        }

        /// <summary>
        /// Returns the settings file's name as a JSON string literal, so the caller receives a
        /// quoted value.
        /// </summary>
        public string GetTabName()
        {
            return JsonConvert.SerializeObject(Path.GetFileName(TabState.GetSettingsFilePath()));
        }

        protected void AddTextProgress(int progress)
        {
            ReportProgress(QMLMessages.ADD_TEXT_PROGRESS_TEXT, progress, string.Empty, QMLMessages.CANCEL, "", "");
        }

        /// <summary>
        /// The array order must match the indices read in the worker: shapes, guids, matrix, x, y,
        /// z, depth.
        /// </summary>
        public void AddText(List<object> shapes, List<object> guids, List<object> matrix, float x, float y, float z, float depth)
        {
            object[] args = {shapes, guids, matrix, x, y, z, depth};
            StartNew(AddText, args);
        }

        /// <summary>
        /// Background worker that rebuilds extruded text on the models with the given ids. It adds
        /// the resulting models to the tab and the view, then reports the removed and added ids.
        /// The finally block always clears progress and unlocks the tab, including on cancellation
        /// and on error.
        /// </summary>
        protected void AddText(object sender, DoWorkEventArgs args)
        {
            TabState.SetIsLocked(true);
            JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());

            
            var shapes = (List<object>)((object[])args.Argument!)[0];
            var guids = (List<object>)((object[])args.Argument!)[1];
            var matrix = (List<object>)((object[])args.Argument!)[2];
            var x = (float)((object[])args.Argument!)[3];
            var y = (float)((object[])args.Argument!)[4];
            var z = (float)((object[])args.Argument!)[5];
            var depth = (float)((object[])args.Argument!)[6];

            ReportProgress(QMLMessages.ADD_TEXT_PROGRESS_TEXT, 0, string.Empty, QMLMessages.CANCEL, "", "");

            try
            {
                var ids = guids.Select(g => new Guid((string)g)).ToList();
                var cancelToken = TabState.GetArchive().GetTokenSource(SolviTecTasks.AddText).Token;

                var textGenerator = new ShapeExtruder(TabState.Models.Where(m => ids.Contains(m.Id)).ToList(), AddTextProgress, cancelToken);
                // Matrix entries are converted through their string form into doubles before being
                // passed to the extruder.
                var result = textGenerator.Rebuild(shapes, matrix.Select(m => double.Parse(m.ToString()!)).ToList(), x, y, z, depth, out var removedModels);

                ReportProgress(QMLMessages.ADD_TEXT_PROGRESS_TEXT, 101, "", "", "", "");

                lock (TabState.GetSyncRoot())
                {
                    foreach (var m in result)
                    {
                        TabState.Models.Add(m);
                        var sb = JsProxyAsync.StartAngularString(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "loadModelToThree");
                        var data = JsonConvert.SerializeObject(new
                        {
                            Model = new ThreeModel
                            {
                                Id = m.Id,
                                Name = System.IO.Path.GetFileName(m.Name),
                                Position = m.Move,
                                MirrorFlip = m.MirrorFlip,
                                TransformationMatrixes = m.TransformationMatrixes,
                                Unrepaired = m.Unrepaired,
                            },
                            IsNew = true,
                        });
                        sb.Append(data);
                        sb.Append(',');
                        Point3.VerticesToString(m.Vertices, sb);
                        sb.Append(',');
                        TriangleIndices.IndicesToString(m.Triangles, sb);
                        sb.Append(',');
                        sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.Overhangs));
                        sb.Append(',');
                        sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.ModelEdges));
                        sb.Append(");");
                        JsProxyAsync.InvokeJs(sb.ToString());
                        sb.Clear();
                    }
                }

                // The view is notified only when the rebuild added or removed at least one model.
                if (result.Count > 0 || removedModels.Count > 0)
                {
                    JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "onAddTextChanged", JsonConvert.SerializeObject(new { removedModels, addedModels = result.Select(m => m.Id).ToList() }));
                }
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch
            {
                ShowMessageBox(MessageBoxType.Error, null, QMLMessages.ERR_OCCURRED, false);

                return;
            }
            finally
            {
                ReportProgress(string.Empty, -1, "", "", "", "");
                TabState.SetIsLocked(false);
                JsProxyAsync.InvokeAngularJs(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, "autoRotateEnabled", TabState.GetIsLocked());
            }
        }

        /// <summary>
        /// Stops the AddText task, whose token the text worker passes to the extruder.
        /// </summary>
        public void StopAddText()
        {
            TabState.GetArchive().Stop(SolviTecTasks.AddText);
        }

        /// <summary>
        /// Sends very large meshes to the view in chunks of up to 1048576 items: vertices first,
        /// then triangles, each with its own chunk counter starting at 0. Example: 2,500,000
        /// vertices go out as chunks 0 and 1 of 1048576 each and chunk 2 of 402848. Each call is
        /// synchronous, so chunks arrive in order.
        /// </summary>
        protected void PrepareBigModel(Model3 model)
        {
            int counter = 0;
            var part = new List<Point3>();

            foreach (var p in model.Vertices)
            {
                if (part.Count < 1048576)
                {
                    part.Add(p);
                }
                else
                {
                    // A full chunk is flushed only when the next item arrives; that item then
                    // starts the new chunk.
                    JsProxyAsync.InvokeJsSync(PreparePartialString(counter++, part, Point3.VerticesToString, "sendPartialData1"));
                    part.Clear();
                    part.Add(p);
                }
            }

            if (part.Count > 0)
            {
                JsProxyAsync.InvokeJsSync(PreparePartialString(counter, part, Point3.VerticesToString, "sendPartialData1"));
            }

            part.Clear();
            counter = 0;
            var indicies = new List<TriangleIndices>();

            foreach (var p in model.Triangles)
            {
                if (indicies.Count < 1048576)
                {
                    indicies.Add(p);
                }
                else
                {
                    JsProxyAsync.InvokeJsSync(PreparePartialString(counter++, indicies, TriangleIndices.IndicesToString, "sendPartialData2"));
                    indicies.Clear();
                    indicies.Add(p);
                }
            }

            if (indicies.Count > 0)
            {
                JsProxyAsync.InvokeJsSync(PreparePartialString(counter, indicies, TriangleIndices.IndicesToString, "sendPartialData2"));
            }

            indicies.Clear();
        }

        /// <summary>
        /// Builds one chunk call: the controller method prefix, the chunk index and a comma, the
        /// converted data, and a closing ");".
        /// </summary>
        protected string PreparePartialString<T>(int count, IList<T> data, System.Action<IList<T>, System.Text.StringBuilder> convertMethod, string method)
        {
            var sb = JsProxyAsync.StartAngularString(JsGlobals.POLYGONS_ANGULAR_CONTROLLER, method);

            sb.Append($"{count},");

            convertMethod(data, sb);

            sb.Append(");");

            return sb.ToString();
        }

        /// <summary>
        /// Largest side of the mesh bounding box after scaling. Example: min (0,0,0), max (10,20,5)
        /// and scale (2,1,1) give 20, 20 and 5, so the result is 20.
        /// </summary>
        protected double MaximumModelSize(Model3 model)
        {
            return new[]
            {
                (model.MeshMaxPoint.X - model.MeshMinPoint.X) * model.Scale.X,
                (model.MeshMaxPoint.Y - model.MeshMinPoint.Y) * model.Scale.Y,
                (model.MeshMaxPoint.Z - model.MeshMinPoint.Z) * model.Scale.Z
            }.Max();
        }
    }
}
