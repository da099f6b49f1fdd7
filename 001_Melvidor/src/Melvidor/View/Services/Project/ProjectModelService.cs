/*
 * Loads 3D model files into the active tab and pushes each resulting model to the browser view in
 * two background steps. The file step locks the tab and picks a loader for each file by its
 * lowercase extension, from three format families supplied by the resin file format service. It
 * gathers all models and hands them to the model step, with a position function that centres
 * unplaced models on the build platform. The model step adds each model to the shared tab state
 * under the tab's sync lock, sends it to the Angular controller, and then unlocks the tab. Each
 * step receives its inputs as an object array packed by the matching overload.
 */
using ProfileStorage;
using ModelLoaders;
using ModelLoaderContracts;
using App.Resin.Printing;
using WebBridge;
using Tabs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Melvidor.Data;
using Melvidor.Shared.Models.Scene;
using Microsoft.Extensions.DependencyInjection;
using Melvidor.Shared.Abstracts.View.Services.Project;
using Melvidor.Threading.Enums;
using Path = System.IO.Path;

namespace Melvidor.View.Services.Project;

public class ProjectModelService : BaseProjectModelService
{
    /// <summary>
    /// Supplies the three extension lists that decide which branch of the file step handles a file.
    /// </summary>
    protected readonly IResinFileFormats FileExtensionService;
    
    public ProjectModelService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync,
        serviceProvider)
    {
        FileExtensionService = serviceProvider.GetRequiredService<IResinFileFormats>();
    }

    /// <summary>
    /// Work handler for the model step. The argument array must hold the models, the position
    /// function, the file name and a boxed bool paste flag, in that order. It also releases the tab
    /// lock set by the file step, so it has to run even when the model list is empty.
    /// </summary>
    protected override void LoadModels2(object sender, DoWorkEventArgs args)
    {
        var parametersList = args.Argument as object[];
        var models = parametersList[0] as List<Model3>;
        var position = parametersList[1] as Func<Model3, Point3>;
        var fileName = parametersList[2] as string;
        var fromPaste = (bool) parametersList[3];
        ReportProgress(Label.LoadingFile, 101, "", "", _file, "");
        // Set once any model's maximum size is below 7.874; the size dialog after the loop is
        // shown only when no model set it.
        var longM = false;
        // Models are added to the shared tab state under its sync root, so other holders of that
        // lock never see the collection mid-update.
        lock (TabState.GetSyncRoot())
        {
            foreach (var mod in models)
            {
                mod.Name = mod.Name ?? Path.GetFileName(fileName);
                mod.CenterMesh();
                TabState.Models.Add(mod);
                // Settings are filled from the printer only while still null, so the first model
                // fixes them for the later ones.
                TabState.Settings = TabState.Settings ?? TabState.Printer.CurrentSettings();
                var sb = JsProxyAsync.StartAngularString("projectModelCtrl", "addModel");
                // Position uses the model's own Move when it is set; otherwise the position
                // function is called. The function passed by the file step also stores the
                // platform centre in Move, so a 200 by 120 build platform gives (100, 60, 0).
                var data = JsonConvert.SerializeObject(new
                {
                    model = new ThreeModel()
                    {
                        Id = mod.Id,
                        Name = mod.Name ?? Path.GetFileName(fileName) ?? "",
                        Position = mod.Move ?? position(mod),
                        MirrorFlip = mod.MirrorFlip,
                        TransformationMatrixes = mod.TransformationMatrixes,
                        Unrepaired = mod.Unrepaired
                    }
                });
                // After the serialized model the call text gets two 0/1 flags for overhang and
                // edge display, then closes with "])" and a semicolon.
                sb.Append(data);
                sb.Append(", ");
                sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.Overhangs));
                sb.Append(", ");
                sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.ModelEdges));
                sb.Append("])");
                sb.Append(";");
                // A failure while preparing or sending one model shows a message and the loop goes
                // on; the model stays in the tab state.
                try
                {
                    PrepareBigModel(mod);
                    JsProxyAsync.InvokeJs(sb.ToString());
                }
                catch
                {
                    ShowMessageBox(3, null, "AeroCake", false, null);
                }

                mod.UpdateBoundingBox();
                if (MaximumModelSize(mod) < 7.874)
                {
                    longM = true;
                }

                sb.Clear();
            }
        }

        JsProxyAsync.FocusActiveBrowser();
        ReportProgress(string.Empty, -1, "", "", "", "");
        // Releases the lock set at the start of the file step and tells the view the new lock
        // state.
        TabState.SetIsLocked(false);
        JsProxyAsync.InvokeAngularJs("projectModelCtrl", "updateModelsPositions",
            new object[] {TabState.GetIsLocked()});
        // The dialog is skipped for pasted models, empty lists, non-resin printers, and whenever
        // any model was below the size limit.
        if (TabState.Printer.IsResin && models.Count > 0 && !longM && fromPaste == false)
        {
            JsProxyAsync.InvokeAngularJs("projectModelCtrl", "showMaxModelSizeDialogValue");
        }

        CheckMemory();
    }

    /// <summary>
    /// Packs the arguments in the order the model step unpacks them and starts that step through
    /// StartNew.
    /// </summary>
    protected override void LoadModels(List<Model3> models, Func<Model3, Point3> position, string fileName = null,
        bool fromPaste = false)
    {
        var parameters = new object[] {models, position, fileName, fromPaste};
        StartNew(LoadModels2, parameters);
    }

    /// <summary>
    /// Picked files are read from disk by OpenPickedFile; a file that fails to open is skipped.
    /// </summary>
    protected override void LoadPickedModels(List<string> files, bool repair)
    {
        LoadModels(files, OpenPickedFile, repair);
    }

    /// <summary>
    /// Work handler for the file step. Its argument array holds the files, the stream function, the
    /// repair flag and the dropped flag. Models from all files are collected into one list and
    /// passed to the model step at the end; that step runs even when nothing loaded and so also
    /// unlocks the tab.
    /// </summary>
    protected override void LoadModels(object sender, DoWorkEventArgs args)
    {
        var parametersList = args.Argument as object[];
        var files = parametersList[0] as List<string>;
        var getExtensionAndStreamFunc = parametersList[1] as Func<string, Tuple<string, Stream>>;
        var repair = (bool) parametersList[2];
        var isDropped = (bool) parametersList[3];
        // Holds the id and a divider for each primary-format model below the size limit; all
        // entries are sent to the view as one scaleLargeFiles event after the loop.
        var largeFiles = new List<Tuple<Guid, float>>();
        TabState.SetIsLocked(true);
        JsProxyAsync.InvokeAngularJs("projectModelCtrl", "updateModelsPositions",
            new object[] {TabState.GetIsLocked()});
        files = OrderFiles(files);
        var recentFilesService = TabState;
        List<Model3> newModels = new List<Model3>();
        bool fileOpen = false;
        // Name of the first file that opened; it becomes the tab title.
        string title = null;
        foreach (var f in files)
        {
            // A null entry means the file could not be opened, and it is skipped with no further
            // message here.
            var entry = getExtensionAndStreamFunc(f);
            if (entry is not null)
            {
                var (fileName, stream) = entry;
                string ext = Path.GetExtension(fileName)?.ToLower();
                // Matches by bare file name against the stored warning paths. The first stored path
                // with that name is taken. A match is removed from the warnings and its full
                // path is used instead of the given one.
                var filePath = recentFilesService.GetWarnings().FirstOrDefault(x => Path.GetFileName(x) == fileName);
                if (filePath is not null)
                {
                    TabState.GetWarnings().Remove(filePath);
                }

                _file = Path.GetFileName(fileName) ?? fileName;
                // Secondary formats are loaded as whole project files, and the print selection
                // stored with them goes into the recent files list.
                if (FileExtensionService.SecondaryFormatNames().Contains(ext))
                {
                    try
                    {
                        var file = ZprojFileFactory.SyncModels(filePath ?? f, TabState,
                            LoadModelProgress, TabState.GetArchive().GetTokenSource(SolviTecTasks.ModelLoader));
                        var models = file.LoadModels(out var selectedPrint);
                        // No error but an empty result skips the file with no message.
                        if (file.LastError == null)
                        {
                            if (models == null || models.Count == 0)
                                continue;
                            models.ForEach(x => x.Name = x.Name ?? Path.GetFileName(fileName) ?? "");
                            newModels.AddRange(models);
                            RecentFiles.AddFileToList(filePath ?? f, selectedPrint);
                            fileOpen = true;
                            TabState.SetIsCancelled(true);
                        }
                        else if (file.LastError.GetType() == typeof(NotSupportedException))
                        {
                            // For a NotSupportedException the error message is passed to the view
                            // as the software version, and the tab stays open.
                            JsProxyAsync.FireEvent("openFileFromNewerVersion", JsonConvert.SerializeObject(new TabManagerBase.FileFromNewerVersionPopupParams
                            {
                                softwareVersion = file.LastError.Message,
                                closeTab = false
                            }));
                        }
                        else
                        {
                            ShowMessageBox(6, null, _file);
                        }
                    }
                    catch
                    {
                        ShowMessageBox(6, null, _file);
                    }
                }
                else if (FileExtensionService.AdditionalFormatNames().Contains(ext))
                {
                    // Additional formats are opened through the view only when dropped; picking
                    // one shows the unsupported-format message with its extension.
                    if (isDropped)
                    {
                        try
                        {
                            JsProxyAsync.OpenZCode(filePath ?? f);
                        }
                        catch
                        {
                            ShowMessageBox(6, null, _file);
                        }
                    }
                    else
                    {
                        ShowMessageBox(7, new[] {ext}, _file);
                    }
                }
                else if (FileExtensionService.PrimaryFormatNames().Contains(ext))
                {
                    // Primary formats use a loader chosen by extension, sharing the model loader
                    // cancellation token; a null loader gets the unsupported-format message.
                    var reader = ModelLoader.CreateLoader(ext, TabState.GetArchive().GetTokenSource(SolviTecTasks.ModelLoader));
                    if (reader is not null)
                    {
                        reader.ProgressChanged += LoadModelProgress;
                        List<Model3> list = new List<Model3>();
                        // Dropped files arrive with an empty MemoryStream, so the data is read
                        // from the matched warning path. If no path matched, opening fails, a
                        // message is shown and the file yields no models.
                        if (stream.Length == 0)
                        {
                            try
                            {
                                stream = File.OpenRead(filePath);
                            }
                            catch
                            {
                                ShowMessageBox(35);
                            }
                        }

                        if (stream.Length > 0)
                        {
                            try
                            {
                                list = reader.Load(stream);
                                // Without repair, models are marked Unrepaired and the
                                // verification below is skipped.
                                if (!repair)
                                {
                                    list.ForEach(x => x.Unrepaired = true);
                                    TabState.Settings = TabState.Settings ?? TabState.Printer.CurrentSettings();
                                }
                            }
                            catch
                            {
                                ShowMessageBox(6, null, _file);
                            }
                        }

                        // Unsubscribed before the results are checked, so this loader's progress
                        // stops reaching the service.
                        reader.ProgressChanged -= LoadModelProgress;
                        if (list == null || !list.Any())
                        {
                            ReportProgress(string.Empty, -1, "", "", "", "");
                        }
                        else
                        {
                            //verify models
                            for (int i = 0; i < list.Count; i++)
                            {
                                // Models are verified only when repair is requested and the load
                                // was not stopped. Models that fail verification are dropped from
                                // this file's result.
                                if (!TabState.GetArchive().IsCancelled(SolviTecTasks.ModelLoader) &&
                                    repair && !VerifyAndRepairModel(list[i]))
                                {
                                    // Decrementing i keeps the loop on the element that moved into
                                    // the removed slot.
                                    list.RemoveAt(i--);
                                }
                            }

                            // Loaded models are kept only if the load was not stopped. Otherwise
                            // they are discarded and the progress display is cleared.
                            if (!TabState.GetArchive().IsCancelled(SolviTecTasks.ModelLoader))
                            {
                                // Only paths with a directory part are added to the recent files,
                                // so a bare file name is not recorded.
                                if (!string.IsNullOrEmpty(Path.GetDirectoryName(filePath ?? fileName)))
                                {
                                    RecentFiles.AddFileToList(filePath ?? fileName, "");
                                }

                                list.ForEach(x => x.Name = x.Name ?? Path.GetFileName(fileName) ?? "");
                                newModels.AddRange(list);
                                foreach (var m in list)
                                {
                                    m.UpdateBoundingBox();
                                    if (MaximumModelSize(m) < 7.874)
                                    {
                                        // ext already is an extension, so GetExtension returns it
                                        // unchanged; the divider is 1 for .stl and 25.4 for any
                                        // other primary format.
                                        float divider = Path.GetExtension(ext) == ".stl" ? 1f : 25.4f;
                                        largeFiles.Add(new(m.Id, divider));
                                    }
                                }

                                TabState.SetIsCancelled(true);
                                JsProxyAsync.SetTabTitleEdited(true);
                                fileOpen = true;
                            }
                            else
                            {
                                ReportProgress(string.Empty, -1, "", "", "", "");
                            }
                        }
                    }
                    else
                    {
                        ShowMessageBox(7, new[] {ext}, _file);
                    }
                }
                else
                {
                    ShowMessageBox(7, new[] {ext}, _file);
                }

                // Only the first file that opens sets the title; later files leave it as is.
                if (fileOpen && string.IsNullOrEmpty(title)) title = _file;
            }
        }

        // A null settings path gives an empty extension here.
        var extTemplate = Path.GetExtension(TabState.GetSettingsFilePath())?.ToLower() ?? string.Empty;
        var isPrzFile = FileExtensionService.SecondaryFormatNames().Contains(extTemplate);

        if (fileOpen)
        {
            // The tab title and settings path are replaced unless the tab already uses a
            // secondary-format settings file.
            if ((TabState.GetSettingsFilePath() == null || !isPrzFile))
            {
                TabState.SetSettingsFilePath(title);
                JsProxyAsync.SetTabTitleAsync(title);
            }
        }

        // The assignment in the lambda both stores the platform centre in Move and returns it as
        // the position.
        LoadModels(newModels, m => m.Move = new(TabState.Printer.BuildPlatform().X / 2, TabState.Printer.BuildPlatform().Y / 2, 0));
        if (largeFiles.Count > 0)
        {
            JsProxyAsync.FireEvent("scaleLargeFiles", JsonConvert.SerializeObject(largeFiles));
        }
    }

    /// <summary>
    /// The file step reads the list as strings and the function as taking a string, so callers pass
    /// string paths.
    /// </summary>
    protected override void LoadModels<T>(List<T> files, Func<T, Tuple<string, Stream>> getExtensionAndStreamFunc, bool repair,
        bool isDropped = false)
    {
        var parameters = new object[] {files, getExtensionAndStreamFunc, repair, isDropped};
        Start(LoadModels, parameters);
    }

    /// <summary>
    /// Each element must be a dictionary with an "id" entry, whose string value is used as the
    /// path; a missing key makes First throw.
    /// </summary>
    public void ImportDroppedModels(List<object> files)
    {
        if (files is null)
        {
            return;
        }

        var stringList = new List<string>();
        foreach (Dictionary<string, object> dictionary in files)
        {
            stringList.Add(dictionary.First<KeyValuePair<string, object>>(kv => kv.Key == "id").Value as string);
        }

        // Empty streams make the primary-format branch read each file from its warning path;
        // repair and dropped are both on.
        LoadModels(stringList, o => new(o, new MemoryStream()), true, true);
    }

    /// <summary>
    /// Shows a message and returns null when the file cannot be opened; the file step skips a null
    /// entry.
    /// </summary>
    private Tuple<string, Stream> OpenPickedFile(string path)
    {
        Stream stream = null;
        try
        {
            stream = File.OpenRead(path);
        }
        catch
        {
            ShowMessageBox(35);
        }

        if (stream == null)
        {
            return null;
        }

        return new Tuple<string, Stream>(path, stream);
    }
}
