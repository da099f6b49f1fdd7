/*
 * Builds the shared base for view services that talk to a web front end through a bridge. Its
 * constructor picks the tab session matching the bridge's tab index, and every later call reads
 * and writes that session. Script calls come in through Invoke, which finds a public method by
 * name and converts its arguments by reflection. Background work started through Start or StartNew
 * reports errors through HandleException, which logs them and shows a message box. Mesh geometry
 * is sent to the front end in chunks before any Show call, and the resin path renders layer images
 * in parallel, then writes and reloads an archive file.
 */
using System;
using System.Buffers;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using App.FilamentProfiles;
using App.PrinterProfiles;
using App.Slicing.Session;
using App.State;
using BinaryZipStorage;
using ByteTransforms;
using ErrorReport;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Operations;
using ParallelLinqExtensions;
using ChunkStorage;
using PixelBuffers;
using PixelValues;
using ScriptInvocation;
using SliceRendering;
using WebBridge;
using ZCodeExport;
using ZipStorage;
using Melvidor.Data;
using Melvidor.Shared.Implementations.Models;
using Melvidor.Support;
using Melvidor.Threading.Enums;
using Melvidor.ZCode.Implementation.Calculators;
using ZCodeType = Melvidor.Printers.Enums.ZCodeType;

namespace Melvidor.Shared.Abstracts.View.Services
{
    public abstract class BaseService : IScriptInvoker
    {
        /// <summary>
        /// Used to resolve further services on demand, such as the byte transform needed for resin
        /// layer rendering.
        /// </summary>
        protected readonly IServiceProvider ServiceProvider;
        protected readonly IWebBridge JsProxyAsync;
        protected readonly IApplicationContext ApplicationState;
        protected readonly ISlicingSession TabState;
        /// <summary>
        /// Last progress value sent by SimplifyProgress; it starts at -1 so that a first report of
        /// 0 still counts as a change.
        /// </summary>
        private int _progress;

        /// <summary>
        /// Emits true while resin layer images are being generated and false once generation ends,
        /// whether it succeeded, failed or was cancelled.
        /// </summary>
        protected BehaviorSubject<bool> ResinImagesAreGenerated { get; set; }

        protected BaseService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider)
        {
            _progress = -1;
            JsProxyAsync = jsProxyAsync;
            ServiceProvider = serviceProvider;
            ApplicationState = serviceProvider.GetRequiredService<IApplicationContext>();
            // Uses the session registered under the bridge's tab index when the window map has
            // that key, and otherwise falls back to the current window.
            TabState = ApplicationState.GetWindowsById().ContainsKey(jsProxyAsync.GetTabStateIndex()) ? ApplicationState.GetWindowsById()[jsProxyAsync.GetTabStateIndex()] : ApplicationState.GetCurrentWindow();
            ResinImagesAreGenerated = new BehaviorSubject<bool>(false);
        }

        protected string Translate(string key)
        {
            return ApplicationState.GetLocalization().Translate(key);
        }

        /// <summary>
        /// The tab's models as they stand on the plate (transformed and placed), joined into one mesh.
        /// </summary>
        protected Model3 GetFinalModel()
        {
            Model3 final = new Model3();
            foreach (Model3 model in TabState.Models)
            {
                // Each model is baked into plate coordinates before merging, so the joined mesh
                // needs no further transforms.
                Model3 placed = model.GetTransformedModel(true, true, true);
                // Vertex indices in each added model must be shifted past the vertices already
                // merged. For example, if the first model has 100 vertices, the second model's
                // triangle (0,1,2) becomes (100,101,102).
                int offset = final.Vertices.Count;
                final.Vertices.AddRange(placed.Vertices);
                final.Triangles.AddRange(placed.Triangles.Select(t => new TriangleIndices { V1 = t.V1 + offset, V2 = t.V2 + offset, V3 = t.V3 + offset }));
                // The joined mesh is marked unrepaired as soon as any single model is.
                final.Unrepaired |= placed.Unrepaired;
            }
            final.UpdateBoundingBox();
            return final;
        }

        public object Invoke(string methodName, Dictionary<string, object> args)
        {
            // Only public methods are found by name. The arguments are matched by parameter name,
            // and the method runs on this instance.
            var method = GetMethod(methodName);
            var parameters = ConvertParameters(method.GetParameters(), args);

            return method.Invoke(this, parameters);
        }

        private MethodInfo GetMethod(string methodName)
        {
            var method = GetType().GetMethod(methodName);

            return method;
        }

        private static object[] ConvertParameters(ParameterInfo[] parameters, IReadOnlyDictionary<string, object> args)
        {
            // A method with no parameters is called with an empty array, and any supplied
            // arguments are ignored.
            if (parameters.Length == 0)
            {
                return Array.Empty<object>();
            }

            // The counts must match exactly. A parameter name missing from the dictionary then
            // fails at the indexer with a KeyNotFoundException.
            if (parameters.Length != args.Count)
            {
                throw new ArgumentException("Wrong number of parameters.");
            }

            var list = new List<object>();

            foreach (var parameter in parameters)
            {
                var input = args[parameter.Name];
                // The invariant culture keeps number parsing independent of the user's locale, so
                // "1.5" converts to 1.5f everywhere. Each value must be convertible through
                // IConvertible.
                var converted = Convert.ChangeType(input, parameter.ParameterType, System.Globalization.CultureInfo.InvariantCulture);

                list.Add(converted);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Returns null and starts nothing while the tab reports itself initialized. Completion is
        /// always routed to HandleException, then to the given handlers.
        /// </summary>
        protected int? Start(DoWorkEventHandler dw, object[] parameters = null, params RunWorkerCompletedEventHandler[] fn)
        {
            if (TabState.GetIsInitialized())
            {
                return null;
            }

            // HandleException is placed first, so the error is logged and shown before any
            // caller-supplied completion handler runs.
            return TabState.GetSliceSession().RunWorkerAsync(dw, parameters, fn.Prepend<RunWorkerCompletedEventHandler>(HandleException).ToArray());
        }

        protected void StartNew(DoWorkEventHandler dw, object[] parameters = null, params RunWorkerCompletedEventHandler[] fn)
        {
            // Unlike Start, this returns nothing and goes through the session's background-job
            // path, but it uses the same initialization check and puts HandleException first in
            // the same way.
            if (!TabState.GetIsInitialized())
            {
                TabState.GetSliceSession().StartBackgroundJob(dw, parameters, fn.Prepend<RunWorkerCompletedEventHandler>(HandleException).ToArray());
            }
        }

        protected void HandleException(object sender, RunWorkerCompletedEventArgs args)
        {
            // A successful run returns here without resetting progress or showing any message.
            if (args.Error == null)
            {
                return;
            }

            // A cancellation skips writing the log file and the telemetry, but it still falls
            // through to the progress reset and the message box below.
            if (args.Error is not OperationCanceledException)
            {
                try
                {
                    var errorPath = string.Empty;
                    // Error logs go into a fixed subfolder of the app data directory, which is
                    // created on first use.
                    var errorDirectory = Path.Combine(ApplicationState.AppDataPath, "CefError");

                    if (!Directory.Exists(errorDirectory))
                    {
                        Directory.CreateDirectory(errorDirectory);
                    }

                    var sb = new System.Text.StringBuilder();

                    sb.Append("SOLVITEC: ");

                    sb.Append(Assembly.GetExecutingAssembly().GetName().Version);

                    sb.Append(' ');

                    sb.Append(args.Error.GetType().FullName);

                    sb.Append(": ");

                    sb.Append(args.Error.Message);

                    sb.AppendLine();

                    sb.Append(DateTime.Now.ToString("g"));

                    sb.AppendLine();

                    var osVersion = Environment.OSVersion;

                    sb.Append(osVersion.VersionString);

                    sb.AppendLine();

                    sb.Append(args.Error.StackTrace);

                    var errorText = sb.ToString();

                    if (Directory.Exists(errorDirectory))
                    {
                        // The file name is the local time down to milliseconds, with a .txt
                        // extension, so errors within the same millisecond write to the same file.
                        errorPath = Path.ChangeExtension(Path.Combine(errorDirectory, DateTime.Now.ToString("yyyy MM dd HH mm ss.fff")), "txt");
                    }

                    if (!string.IsNullOrEmpty(errorPath))
                    {
                        File.WriteAllText(errorPath, errorText);
                    }

                    // The same text and stack trace are also handed to the settings saver as a
                    // telemetry record.
                    ApplicationState.GetSettingsSaver().Save(new ErrorReportTelemetry(args.Error.GetType().Name, errorText, args.Error.StackTrace));
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            // Sends -1 as the progress value, the same value the save paths send when they finish
            // or fail.
            ReportProgress(string.Empty, -1, "", "", "", "");
            var methods = new List<dynamic>
            {
                new
                {
                    // Builds the button set for the specific-message box. Its accept action asks
                    // the front end to call CancelTask on VoxelizerService.
                    Decline = Translate("LOC_OPERATION_CANCELED"),
                    Accept = "LOC_OPERATION_CANCELED",
                    HandleAccept = new StartFunction
                    {
                        ServiceName = "VoxelizerService",
                        ServiceFunction = "CancelTask"

                    }
            }
            };

            // An error carrying the MessageToDisplay data key is shown as message 15, with the
            // exception message as the title inset. Every other error gets the generic error box.
            if (args.Error.Data.Contains("MessageToDisplay"))
            {
                ShowMessageBox(15, new[] {args.Error.Message}, "", false, methods);

                return;
            }

            ShowMessageBox(Project.MessageBoxType.Error,  null, "", false,  "GENERIC_ERROR");
        }

        protected void ShowMessageBox(int messageId, string[] titleInsets = null, string text = "", bool decay = false, object methods = null)
        {
            // The whole request goes to the front end as one JSON event payload. Null title insets
            // and methods are serialized as nulls.
            JsProxyAsync.FireEvent("ShowMessageBox", JsonConvert.SerializeObject(new
            {
                MessageId = messageId,
                TitleInsets = titleInsets,
                Text = text,
                Methods = methods,
                Decay = decay
            }));
        }

        protected void ReportProgress(string label, int value, string stopService = "", string stopMethod = "", string details = "", string stopMessage = "")
        {
            JsProxyAsync.FireEvent("ReportProgress", JsonConvert.SerializeObject(new
            {
                Label = label,
                Value = value,
                StopService = stopService,
                StopMethod = stopMethod,
                Details = details,
                StopMessage = stopMessage
            }));
        }

        protected float GetSimplifyDistance()
        {
            float simplifyDistance = 0.1f;
            // The default is 0.1 unless the app settings supply a value. Resin printers use a
            // fifth of it, so the default becomes 0.02 and a setting of 0.5 becomes 0.1.
            if (TabState.GetAppEnvironment().AppSettings.SimplifyDistance.HasValue)
                simplifyDistance = (float)TabState.GetAppEnvironment().AppSettings.SimplifyDistance.Value;
            if (TabState.Printer.IsResin)
                simplifyDistance /= 5;
            return simplifyDistance;
        }

        private bool SimplifyProgress(int newProgress)
        {
            // Repeated values are dropped, so the front end only sees changes. It always returns
            // true.
            if (newProgress == _progress)
            {
                return true;
            }
            _progress = newProgress;
            ReportProgress("LOC_CALCULATING_SUPPORTS", _progress);
            return true;
        }

        protected void SaveZCodeProgress(object sender, ProgressChangedEventArgs args)
        {
            var progress = args.ProgressPercentage;

            ReportProgress("LOC_SAVING", progress);
        }

        protected string PreparePartialString<T>(int count, IList<T> data, Action<IList<T>, System.Text.StringBuilder> convertMethod, string serviceName, string method, string elementGuid = "")
        {
            // The builder comes from the bridge already holding the start of the call to the
            // service method. This method appends the chunk number, a semicolon, the encoded
            // records, an optional quoted element id and the closing parenthesis.
            var sb = JsProxyAsync.StartAngularString(serviceName, method);

            sb.Append($"{count}");

            sb.Append(';');

            convertMethod.Invoke(data, sb);

            // The id suffix is added only when a non-empty guid is given. Support geometry uses it
            // so that chunks are routed to the right element.
            sb.Append(string.Empty != elementGuid ? ";\"" + elementGuid + "\"" : "");

            sb.Append(')');

            return sb.ToString();
        }

        protected void PrepareModelGeometry(List<Point3> modelVertices, List<TriangleIndices> modelTriangles, string serviceName, string elementGuid = "")
        {
            int part = 0;
            // Both vertices and triangles are sent in parts of at most 1,048,576 records. For
            // example, 2,500,000 vertices go out as part 0 and part 1 with 1,048,576 each, then
            // part 2 with 402,848.
            var maxRecordsPerPart = 1024 * 1024;

            var vertices = new List<Point3>();

            foreach (var step in modelVertices)
            {
                // A record that would overflow the current part triggers a send of that part; the
                // record then starts the next part.
                if (vertices.Count < maxRecordsPerPart)
                {
                    vertices.Add(step);

                    continue;
                }

                JsProxyAsync.InvokeJsSync(PreparePartialString(part++, vertices, Point3.VerticesToString, serviceName, "SetModelVerticesArrayFromString", elementGuid));

                vertices.Clear();

                vertices.Add(step);
            }

            // Flushes the final, partly filled part. Empty input sends nothing.
            if (vertices.Count > 0)
            {
                JsProxyAsync.InvokeJsSync(PreparePartialString(part, vertices, Point3.VerticesToString, serviceName, "SetModelVerticesArrayFromString", elementGuid));
            }

            vertices.Clear();

            // Triangle parts are numbered from 0 again, separately from the vertex parts.
            part = 0;

            var triangles = new List<TriangleIndices>();

            foreach (var step in modelTriangles)
            {
                if (triangles.Count < maxRecordsPerPart)
                {
                    triangles.Add(step);

                    continue;
                }

                JsProxyAsync.InvokeJsSync(PreparePartialString(part++, triangles, TriangleIndices.IndicesToString, serviceName, "SetModelIndicesArrayFromString", elementGuid));

                triangles.Clear();

                triangles.Add(step);
            }

            if (triangles.Count > 0)
            {
                JsProxyAsync.InvokeJsSync(PreparePartialString(part, triangles, TriangleIndices.IndicesToString, serviceName, "SetModelIndicesArrayFromString", elementGuid));
            }

            triangles.Clear();
        }

        protected void ShowModel(string serviceName, List<Point3> modelVertices, List<TriangleIndices> modelTriangles, string replicateMoveVetorsJson = null)
        {
            // Geometry is pushed first through the synchronous bridge call, and only afterwards is
            // the Show call issued.
            PrepareModelGeometry(modelVertices, modelTriangles, serviceName);

            var sb = JsProxyAsync.StartAngularString(serviceName, "Show");
            // The optional replication JSON becomes the first argument. The overhang and
            // model-edge view options always follow as integers.
            if (!string.IsNullOrWhiteSpace(replicateMoveVetorsJson))
            {
                sb.Append(replicateMoveVetorsJson);
                sb.Append(',');

            }

            sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.Overhangs));
            sb.Append(',');
            sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.ModelEdges));
            sb.Append(')');

            JsProxyAsync.InvokeJs(sb.ToString());
        }

        protected void ShowModelWithCalculatedHeightsZ(string serviceName, List<Dictionary<string, string>> listOfModelsWithCalculatedHeightZ, string replicateMoveVetorsJson = null)
        {
            // The height calculation is requested from MainService only for a non-empty list. The
            // front end is given the name of the handler that should receive the results.
            if (listOfModelsWithCalculatedHeightZ.Count > 0)
            {
                var jsonNumAndModels = JsonConvert.SerializeObject(listOfModelsWithCalculatedHeightZ);

                JsProxyAsync.InvokeAngularJs("MainService", "CalculateModelsBowlHeight",
                    new object[] { jsonNumAndModels, "HandleModelsBowlHeightCalculations" });
            }

            // Unlike ShowModel, this sends no geometry and only issues the Show call.
            var sb = JsProxyAsync.StartAngularString(serviceName, "Show");
            if (!string.IsNullOrWhiteSpace(replicateMoveVetorsJson))
            {
                sb.Append(replicateMoveVetorsJson);
                sb.Append(',');
            }

            sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.Overhangs));
            sb.Append(',');
            sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.ModelEdges));
            sb.Append(')');

            JsProxyAsync.InvokeJs(sb.ToString());
        }

        protected void ShowSupports(string serviceName, List<Point3> supportVertices, List<TriangleIndices> supportTriangles, SupportModel support)
        {
            // Support chunks carry the support id, so the front end can attach them to this
            // support.
            PrepareModelGeometry(supportVertices, supportTriangles, serviceName, support.Id.ToString());

            var sb = JsProxyAsync.StartAngularString(serviceName, "ShowSupport");

            var json = JsonConvert.SerializeObject(support);

            sb.Append(json);

            // The support is passed as JSON, followed by its id in quotes, matching the id used
            // for its geometry chunks.
            sb.Append($";\"{support.Id}\"");

            sb.Append(')');

            JsProxyAsync.InvokeJs(sb.ToString());

            sb.Clear();
        }

        protected bool GenerateResinZCodexImages(Func<byte[], int, byte[][]> imageFormatConverter = null)
        {
            // The token comes from a source registered for this task in the tab archive, which is
            // the same task key that StopGenerateResinZCodexImages stops. If the token is
            // cancelled, Parallel.For throws an OperationCanceledException, which lands in the
            // catch below.
            var pOptions = ParallelQueryExtensions.CreateParallelOptions(TabState.GetArchive().CreateTokenSource(SolviTecTasks.GenerateResinZCodexImages).Token);

            try
            {
                ReportProgress("LOC_PREPARING_RESIN_PREVIEW", 0, "CalculationService", "StopGenerateResinZCodexImages", "", Translate("LOC_STOP_RESIN_PREVIEW"));
                ResinImagesAreGenerated.OnNext(true);

                // Fills the list with one null entry per layer, so worker threads can store
                // results by index without resizing a shared list.
                TabState.SetPrintNotes(Enumerable.Range(0, TabState.ResinLayers.Length)
                    .Select(index => (Operation)null)
                    .ToList());

                var bitmapConverter = ServiceProvider.GetRequiredService<IByteTransform>();
                var progressCounter = 0;
                var previousProgress = 0;
                // Layers are split into one stripe per processor. With 4 processors, worker 1
                // renders layers 1, 5, 9 and so on.
                var partsCount = Environment.ProcessorCount;

                Parallel.For(0, partsCount, pOptions, i =>
                {
                    // Each worker gets its own buffer pool and canvas, so no rendering state is
                    // shared between threads.
                    var bufferPool = ArrayPool<PixelValue>.Create();
                    var canvas = new PixelCanvas(TabState.Printer.ResinExposure().Width, TabState.Printer.ResinExposure().Height, 8);

                    // Each thread handles a different subset of the layers.
                    for (int j = i; j < TabState.ResinLayers.Length; j += partsCount)
                    {
                        // A stop request ends this worker's loop between layers, and layers
                        // already rendered keep their results.
                        if (TabState.GetArchive().IsCancelled(SolviTecTasks.GenerateResinZCodexImages))
                        {
                            break;
                        }

                        TabState.GetPrintNotes()[j] = LayerRenderer.RenderLayer(TabState.ResinLayers[j],
                            TabState.ResinConfiguration, TabState.Printer,
                            bufferPool, canvas, bitmapConverter, imageFormatConverter);

                        // The counter is incremented atomically across workers. With 250 layers,
                        // the 50th finished layer gives 50 × 100 / 250 = 20.
                        var progress = (int)(Interlocked.Increment(ref progressCounter) * 100d / TabState.ResinLayers.Length);

                        if (progress > previousProgress)
                        {
                            ReportProgress("LOC_PREPARING_RESIN_PREVIEW", progress,
                                "CalculationService", "StopGenerateResinZCodexImages", "", Translate("LOC_STOP_RESIN_PREVIEW"));

                            previousProgress = progress;
                        }
                    }
                });
                // Runs sequentially after all workers finish. Each layer result receives the
                // running layer number returned by the previous one.
                int numberOfLayer = 0;
                foreach (var layer in TabState.GetPrintNotes())
                {
                    numberOfLayer = layer.Advance(numberOfLayer);
                }
                // A success reports 101 rather than 100.
                ReportProgress("LOC_SAVING", 101);

                return true;
            }
            catch
            {
                // Any failure, including a cancellation, reports -1 and returns false instead of
                // throwing.
                ReportProgress("LOC_SAVING", -1);

                return false;
            }
            finally
            {
                // Clears the stop state for this task and signals the end of generation, whatever
                // the outcome.
                TabState.GetArchive().Resume(SolviTecTasks.GenerateResinZCodexImages);
                ResinImagesAreGenerated.OnNext(false);
            }
        }

        protected void PrepareZCode()
        {
            // Does nothing when the tab has no code loaded.
            if (TabState.ZCode != null)
            {
                var zCode = TabState.ZCode;
                // The profile is chosen from the header's hardware version and returns usage
                // results keyed by filament type.
                var weights = PrinterProfileFactory.CreateProfile(zCode.Header.GetHardwareVersion()).Calculate(zCode, TabState.ZCode.Header.HasStartOffset());

                // Usage is stored as the first coefficient times 1000, truncated to an int. For
                // example, 12.3456 becomes 12345. A missing material entry throws at the
                // dictionary indexer.
                zCode.Header.SetMaterialUsage((int)(weights[FilamentType.Material].GetCoefficient1() * 1000));
                // A missing support entry records 0 support usage.
                zCode.Header.SetSupportUsage(weights.TryGetValue(FilamentType.Support, out FilamentProfile supportResult) ? (int)(supportResult.GetCoefficient1() * 1000) : 0);

                // The code is passed by reference, so the resin profile may replace the instance
                // it refers to.
                TabState.GetResinProfile().MovePauseCommands(ref zCode);
            }
        }

        protected void PrepareTempZCode()
        {
            var fileName = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());

            // The extension becomes the lowercased printer code type name. For example, ZCodeX2
            // gives the extension .zcodex2.
            fileName = Path.ChangeExtension(fileName, TabState.Printer.ZCodeType.ToString().ToLower());

            // Skips all work when this file already exists and is already the tab's archive path.
            if (File.Exists(fileName) && TabState.GetArchivePath() == fileName)
            {
                return;
            }

            // Progress while preparing the code goes out under the preparing label. Progress from
            // the writer goes out under the saving label.
            TabState.ZCode.AddProgressChanged(PrepareZCodeProgress);

            // ZCodeX uses zip storage. ZCodeX2, Zcs3d and AmCoe use binary zip. Any other type
            // throws.
            SerializableStore writer = TabState.Printer.ZCodeType switch
            {
                ZCodeType.ZCodeX => new ZipFileStorage(),
                ZCodeType.ZCodeX2 or ZCodeType.Zcs3d or ZCodeType.AmCoe => new BinaryZipFileStorage(),
                _ => throw new ArgumentOutOfRangeException()
            };

            // The file is opened for create and read-write, and other handles are allowed to
            // delete it while it is open.
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Delete))
            {
                writer.ProgressChanged += SaveZCodeProgress;

                ZCodeWriterExtensions.WriteZCode(writer, TabState, null);

                writer.Save(stream);

                ReportProgress("LOC_SAVING", -1);
            }

            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                // After saving, the whole file is read back and stored as the tab's preview image
                // bytes.
                var buffer = new byte[stream.Length];

                stream.Read(buffer, 0, buffer.Length);
                
                TabState.SetPreviewImage(buffer);
            }

            TabState.SetArchivePath(fileName);
            // The per-layer results from resin rendering are dropped once the archive holds them.
            // The null-conditional guards tabs that never generated them.
            TabState.GetPrintNotes()?.Clear();
        }

        private void PrepareZCodeProgress(object sender, ProgressChangedEventArgs args)
        {
            var progress = args.ProgressPercentage;

            ReportProgress("LOC_PREPARING_CODEX_FILE", progress);
        }

        public void StopGenerateResinZCodexImages()
        {
            // Signals the task key whose token GenerateResinZCodexImages checks; the front end
            // calls this as the stop method passed in its progress reports.
            TabState.GetArchive().Stop(SolviTecTasks.GenerateResinZCodexImages);
        }

        protected string TrimFileName(string fileName)
        {
            // Names of up to 42 characters are returned unchanged. Longer names keep their first
            // 42 characters plus an ellipsis, so a 50-character name becomes 43 characters.
            if (fileName.Length <= 42)
            {
                return fileName;
            }

            return fileName.Substring(0, 42) +  "…";
        }
    }
}
