/*
 * Project-tab file service that links page requests to disk work. It saves and opens project
 * files, stores, lists, imports and deletes printing profiles, and streams loaded meshes and
 * supports to the page as string-built script calls. Long jobs (project save, project load, Z-code
 * export) are packed into object arrays and handed to Start or StartNew, and the DoWork-style
 * overloads read the same positions back, so array order is a contract within each pair. Shared
 * state lives in TabState: in this file the models collection is changed only while its sync root
 * is held, and the settings file path is both the pickers' default and the tab's name.
 * ProjectFileService supplies printer serialization, project loading and Z-code writing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using App.Project.Commands;
using Meshing.Primitives;
using ModelSync;
using PrinterCatalog;
using Printing.Models;
using SupportCore;
using ResinSupportGeneration;
using SupportModels;
using WebBridge;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Data;
using Melvidor.Printers.Enums;
using Melvidor.Printers.JsonSerializationClasses;
using Melvidor.Shared.Abstracts.Files;
using Melvidor.Shared.Abstracts.View.Services;
using Melvidor.Shared.Models.Scene;
using Melvidor.Support;
using Melvidor.Threading.Enums;
using Task = System.Threading.Tasks.Task;

namespace Melvidor.Shared.Abstracts.View.Services.Project
{
    public abstract class BaseProjectFileService : BaseService
    {
        #region Fields

        /// <summary>
        /// Name of the project file being loaded. LoadProjectData sets it before reading so that
        /// LoadModelsProjectProgress can show it as progress details; it is empty until then.
        /// </summary>
        protected string _file;
        protected List<SupportGeneratorBase> resinSupportStructures;

        protected readonly IRecentFiles RecentFiles;
        protected readonly ProfileSourceBase PrinterList;
        /// <summary>
        /// Gives a handler for one path: SyncModels(path, TabState, progress, token) returns the
        /// object that saves the project, loads its models or reads a default profile from that
        /// path.
        /// </summary>
        protected readonly IModelSync ZprojFileFactory;
        protected readonly IProjectCommands FilePicker;
        #endregion Fields

        #region Constructor

        protected BaseProjectFileService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider)
            : base(jsProxyAsync, serviceProvider)
        {
            _file = string.Empty;

            // GetRequiredService throws when a service isn't registered, so construction fails
            // instead of leaving one of these fields null.
            RecentFiles = serviceProvider.GetRequiredService<IRecentFiles>();
            PrinterList = serviceProvider.GetRequiredService<ProfileSourceBase>();
            ZprojFileFactory = serviceProvider.GetRequiredService<IModelSync>();
        }
        #endregion Constructor

        #region Public Methods & Properties

        /// <summary>
        /// Unlike Save, this asks for a path every time. It returns false when GetProjectSavePath
        /// gives no path (picker cancelled or export ready). True only means the save was handed to
        /// Start, not that the write succeeded.
        /// </summary>
        public bool SaveAs(string saveOptions)
        {
            var savePath = GetProjectSavePath();

            if (string.IsNullOrWhiteSpace(savePath))
                return false;

            SaveFile(savePath, saveOptions);

            return true;
        }

        public bool ExportProfile(string profileName)
        {
            if (string.IsNullOrEmpty(profileName)) 
                return false;

            var filePicker = ServiceProvider.GetRequiredService<IProjectCommands>();
            var path = string.Empty;

            // The path is filled inside the closure run through InvokeOnMainThread, and an empty
            // result is treated as a cancelled picker.
            JsProxyAsync.InvokeOnMainThread(() => path = filePicker.BuildProjectPath(profileName));

            if (string.IsNullOrEmpty(path)) 
                return false;

            // The write is started with Task.Factory.StartNew and not awaited, so true is returned
            // before the file exists and a failure inside the task doesn't reach the caller.
            Task.Factory.StartNew(() => TabState.SaveSettings(path));
            return true;
        }

        /// <summary>
        /// Returns a JSON string with Name, Material, IsModelPrinter and PrinterName, or null.
        /// File.Exists is false for an empty path, so a cancelled picker returns null without
        /// firing the incorrect-file event.
        /// </summary>
        public object ImportProfile()
        {
            var filePicker = ServiceProvider.GetRequiredService<IProjectCommands>();
            var path = string.Empty;

            JsProxyAsync.InvokeOnMainThread(() => path = filePicker.GetExportFolder());
            if (!File.Exists(path))
                return null;

            try
            {
                var settings = JsonConvert.DeserializeObject<PrintSettingsToJson>(File.ReadAllText(path));
                var fileName = Path.GetFileName(path).Replace(ApplicationConstants.PrintingProfileExtension, ApplicationConstants.UserProfileExtension);
                // Failures in this block go to the catch and are reported as an incorrect file.
                // These include bad JSON, a model name Enum.Parse doesn't know, no printer profile
                // with that model, and no printing profile with the stored id, where a null is
                // then dereferenced.
                var printerModel = (PrinterModel)Enum.Parse(typeof(PrinterModel), settings.Model);
                var printer = PrinterList.GetPrinterProfiles().FirstOrDefault(x => x.GetPrinterModel() == printerModel);
                var material = printer.CurrentSettings().AllPrintingProfiles.FirstOrDefault(x => x.Id == settings.PrintingProfile).Name;
                // The copy overwrites any user profile of the same name in the app-data profile
                // folder.
                File.Copy(path, Path.Combine(ApplicationState.AppDataPath, ApplicationConstants.ProfileFolder, fileName), true);
                return JsonConvert.SerializeObject(new Dictionary<string, object>()
                {
                    {"Name", fileName.Replace(ApplicationConstants.UserProfileExtension, "")},
                    {"Material", material},
                    {"IsModelPrinter", settings.Model == TabState.Printer.GetPrinterModel().ToString()},
                    {"PrinterName", printer.Company + " " + printer.Model}
                });
            }
            catch (Exception)
            {
                JsProxyAsync.FireEvent("OnIncorrectFile", JsonConvert.SerializeObject(new ValueContainer<bool>(true)));
                return null;
            }
        }

        /// <summary>
        /// Writes to the tab's current settings file path. It falls back to the picker, as SaveAs
        /// does, only when that path's folder doesn't exist.
        /// </summary>
        public bool Save(string saveOptions)
        {
            var savePath = TabState.GetSettingsFilePath();
            if (!Directory.Exists(Path.GetDirectoryName(savePath)))
                savePath = GetProjectSavePath();

            if (string.IsNullOrWhiteSpace(savePath))
                return false;

            SaveFile(savePath, saveOptions);

            // These run as soon as SaveFile hands off the work, so the saved-tab count and
            // OnSaveFinished go out without waiting for the write's outcome.
            JsProxyAsync.SavedTabsPlusPlus();
            JsProxyAsync.FireEvent("OnSaveFinished", JsonConvert.SerializeObject(new ValueContainer<bool>(true)));
            return true;
        }

        /// <summary>
        /// Stores the current tab settings as the lowercased profile name plus ".printing.regula"
        /// in the app-data profile folder, creating the folder first. For example, "Fine" becomes
        /// "fine.printing.regula". The write is fire-and-forget via Task.Factory.StartNew.
        /// </summary>
        public void SaveSettings(string profile)
        {
            if (string.IsNullOrEmpty(profile)) 
                return;

            var folderPath = Path.Combine(ApplicationState.AppDataPath, ApplicationConstants.ProfileFolder);

            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);

            var path = Path.Combine(folderPath, $"{profile.ToLower()}.printing.regula");
            Task.Factory.StartNew(() => TabState.SaveSettings(path));
        }

        /// <summary>
        /// Uses the same lowercased file name as SaveSettings and DeleteProfile, so "Fine" and
        /// "fine" address one file. A missing file is ignored, and the load runs on a task that
        /// isn't awaited.
        /// </summary>
        public void LoadSettings(string profile)
        {
            var path = Path.Combine(ApplicationState.AppDataPath, ApplicationConstants.ProfileFolder, $"{profile.ToLower()}.printing.regula");
            if (!File.Exists(path)) 
                return;

            Task.Factory.StartNew(() => TabState.LoadSettings(path));
        }

        public object GetDefaultProfiles()
        {
            // Default profiles are read from a folder beside the entry assembly rather than from
            // app data. The folder is created if absent, so an empty set serializes as "{}".
            var defaultPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), ApplicationConstants.ProfileFolder);
            if (!Directory.Exists(defaultPath))
                Directory.CreateDirectory(defaultPath);

            var files = Directory.GetFiles(defaultPath, "*.zprof");
            var profiles = new ConcurrentDictionary<string, DefaultProfileToJson>();

            // Files are read in parallel, each through its own handler from SyncModels with no
            // progress callback or token. ConcurrentDictionary takes the TryAdd calls from the
            // worker threads. Keys are file names without extension, and a file whose default
            // profile is null is left out.
            Parallel.ForEach(files, path =>
            {
                var settingsFileService = ZprojFileFactory.SyncModels(path, TabState, null, null);
                var key = Path.GetFileNameWithoutExtension(path);
                var profile = settingsFileService.GetDefaultProfile();

                if (profile == null)
                    return;

                profiles.TryAdd(key, profile);
            });

            if (profiles.Count > 0)
                profiles = new ConcurrentDictionary<string, DefaultProfileToJson>(profiles.OrderBy(x => x.Key).ToDictionary(y => y.Key, y=> y.Value));

            return JsonConvert.SerializeObject(profiles);
        }

        /// <summary>
        /// Lists the user profiles that belong to the tab's printer as a JSON array of Name,
        /// Material and LastModificationTime.
        /// </summary>
        public object GetProfiles()
        {
            var folderPath = Path.Combine(ApplicationState.AppDataPath, ApplicationConstants.ProfileFolder);
            if (!Directory.Exists(folderPath))
                Directory.CreateDirectory(folderPath);

            var files = Directory.GetFiles(folderPath, $"*{ApplicationConstants.UserProfileExtension}");
            // The array has one slot per file, so each parallel iteration writes only its own
            // index i. Slots for other printers' profiles stay null.
            var profiles = new UserProfileToJson[files.Length];
            
            Parallel.For(0, files.Length, i =>
            {
                // Polls in 100 ms steps until the file opens for reading, for example while
                // another writer still holds it. That iteration blocks for as long as the file
                // stays locked.
                while (!CanOpenFile(files[i]))
                    Thread.Sleep(100);

                var key = Path.GetFileNameWithoutExtension(files[i]);
                var settings = JsonConvert.DeserializeObject<PrintSettingsToJson>(File.ReadAllText(files[i]));

                // Profiles are matched by comparing the stored model string with the current
                // printer settings' Name.
                if (settings.Model != TabState.Settings.Printer.Name)
                    return;

                // Material is the printing profile id up to its first underscore, so "PLA_0.2mm"
                // gives "PLA"; an id without an underscore is kept whole.
                profiles[i] = new UserProfileToJson
                {
                    Name = key,
                    Material = settings.PrintingProfile.Split('_')[0],
                    LastModificationTime = File.GetLastWriteTime(files[i]).ToString("dd MMM yyyy HH:mm")
                };
            });

            // Drops the null slots left for other printers before ordering and serializing.
            profiles = profiles.Where(x => x != null).OrderByDescending(x => x.LastModificationTime).ToArray();
            return JsonConvert.SerializeObject(profiles);
        }

        /// <summary>
        /// Only an IOException, such as a sharing violation, yields false. Other exceptions, such
        /// as a missing permission, propagate to the caller.
        /// </summary>
        protected bool CanOpenFile(string path)
        {
            try
            {
                using (File.OpenRead(path))
                {
                    return true;
                }
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same name scheme as SaveSettings; null or a missing file does nothing.
        /// </summary>
        public void DeleteProfile(string profile)
        {
            if (profile == null) 
                return;

            var path = Path.Combine(ApplicationState.AppDataPath, ApplicationConstants.ProfileFolder, $"{profile.ToLower()}.printing.regula");
            if (!File.Exists(path)) 
                return;

            File.Delete(path);
        }

        public object GetPrinterById(string id)
        {
            PrinterBase printer = null;
            // Any exception from the lookup is swallowed and leaves printer null, which the
            // overload turns into a null result.
            try { printer = PrinterList.FindProfileByName(id); } catch { }

            return GetSelectedPrinter(printer);
        }

        public abstract object GetSelectedPrinter();
        protected abstract object GetSelectedPrinter(PrinterBase defaultPrinter);

        /// <summary>
        /// Formats the latest firmware version as the JSON string "Major.Minor.Build", so 1.4.2
        /// gives "\"1.4.2\"" and the revision is dropped.
        /// </summary>
        public string GetMinFirmwareVersion()
        {
            var minFirmwareVersion = TabState.Printer.GetFirmware().TakeLatestVersion();
            return JsonConvert.SerializeObject($"{(byte)minFirmwareVersion.Major}.{(byte)minFirmwareVersion.Minor}.{(byte)minFirmwareVersion.Build}");
        }

        /// <summary>
        /// Takes the first run of digits and dots from the given text, so "v2.1.7 beta" yields
        /// "2.1.7". Returns true when the firmware's latest version is at most that, because
        /// CompareTo below 1 means less or equal. Text with no digit returns true.
        /// </summary>
        public bool IsFirmwareVersionMatching(string version)
        {
            string versionCheck = @"(\d+\.?)+";
            var match = Regex.Match(version, versionCheck);

            if (match.Success)
            {
                var printVersion = match.ToString();
                return TabState.Printer.GetFirmware().TakeLatestVersion().CompareTo(new Version(printVersion)) < 1;
            }
            return true;
        }

        public void LoadProjectData()
        {
            // Overload resolution passes the protected DoWork-style LoadProjectData to Start; the
            // concrete class does the reading.
            Start(LoadProjectData);
        }
        protected abstract void LoadProjectData(object sender, DoWorkEventArgs dw);
        protected void PreloadModels(List<Model3> models)
        {
            // Models are added and sent to the scene while GetSyncRoot() is held, so no other thread
            // sees a partly loaded set.
            lock (TabState.GetSyncRoot())
            {
                foreach (var model in models)
                {
                    // The mesh is centred before the model is stored and serialized, so the page
                    // receives the centred vertices.
                    model.CenterMesh();
                    TabState.Models.Add(model);

                    // Builds one createModel call per model, with parts split by
                    // ArgumentPartSeparator in the order these appends fix, and a finalizer at the
                    // end.
                    var sb = JsProxyAsync.StartAngularString("ModelController", "createModel");

                    // 1
                    var modelJson = JsonConvert.SerializeObject(new { Model = new ThreeModel {
                        Id = model.Id,
                        Name = model.Name ?? "",
                        Position = model.Move,
                        MirrorFlip = model.MirrorFlip,
                        TransformationMatrixes = model.TransformationMatrixes,
                        Unrepaired = model.Unrepaired}});
                    sb.Append(modelJson);
                    sb.Append(ApplicationConstants.ArgumentPartSeparator);

                    // 2
                    Point3.VerticesToString(model.Vertices, sb);
                    sb.Append(ApplicationConstants.ArgumentPartSeparator);

                    //3
                    TriangleIndices.IndicesToString(model.Triangles, sb);
                    // Parts four and five are the overhang and edge view options sent as 1 or 0,
                    // since Convert.ToInt32 maps true to 1 and false to 0.
                    sb.Append(ApplicationConstants.ArgumentPartSeparator);

                    //4
                    sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.Overhangs));
                    sb.Append(ApplicationConstants.ArgumentPartSeparator);

                    //5
                    sb.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.ModelEdges));

                    sb.Append(ApplicationConstants.ArgumentFinalizer);
                    JsProxyAsync.InvokeJs(sb.ToString());
                    sb.Clear();
                }
            }

            // Sent after the lock is released, and also when the list is empty, so the load panel
            // is removed in every case.
            JsProxyAsync.InvokeAngularJs("ScopeService", "removeLoadPanelProgress");
        }

        protected void PreloadHollowHole(CylinderMesh hollowHole)
        {
            // The hole's vertices and then its triangles are sent through InvokeJsSync, and
            // createPartialModelsScene follows with no arguments, so the scene call comes after
            // both buffers.
            JsProxyAsync.InvokeJsSync(PreparePartialString<Point3>(0, hollowHole.Vertices, Point3.VerticesToString, "SceneController", "bufferPartialHollowHoleVertices"));
            JsProxyAsync.InvokeJsSync(PreparePartialString<TriangleIndices>(0, hollowHole.Triangles, TriangleIndices.IndicesToString, "SceneController", "bufferPartialHollowHoleTriangles"));

            var sb = JsProxyAsync.StartAngularString("SceneController", "createPartialModelsScene");

            sb.Append(ApplicationConstants.ArgumentFinalizer);
            
            JsProxyAsync.InvokeJs(sb.ToString());

            sb.Clear();
        }
        /// <summary>
        /// Uses the same layout as a model call: support JSON, vertices, then triangles. Parts are
        /// added as a fourth argument only when a list is given and the printer lacks extended
        /// features; otherwise the call ends after the triangles. Both branches append the
        /// finalizer.
        /// </summary>
        protected void PreloadSupport(List<Point3> supportVertices, List<TriangleIndices> supportTriangles, SupportModel support, List<SupportPart> parts = null)
        {
            var sb = JsProxyAsync.StartAngularString("ModelController", "createSupport");

            var supportJson = JsonConvert.SerializeObject(support);

            sb.Append(supportJson);
            sb.Append(ApplicationConstants.ArgumentPartSeparator);

            Point3.VerticesToString(supportVertices, sb);
            sb.Append(ApplicationConstants.ArgumentPartSeparator);

            TriangleIndices.IndicesToString(supportTriangles, sb);

            if (parts != null && !TabState.Printer.HasExtendedFeatures())
            {
                sb.Append(ApplicationConstants.ArgumentPartSeparator);
                SupportPart.AppendPartsTo(parts, sb);
                sb.Append(ApplicationConstants.ArgumentFinalizer);
            }
            else
            {
                sb.Append(ApplicationConstants.ArgumentFinalizer);
            }
            JsProxyAsync.InvokeJs(sb.ToString());
            sb.Clear();
        }

        protected string GetProjectSavePath()
        {
            // Returns null while the tab's export-ready flag is set, and SaveAs and Save treat
            // that as having no path. Otherwise the picker opens pre-filled with the current
            // settings path, and the browser is refocused afterwards.
            if (TabState.GetIsExportReady()) return null;

            var path = TabState.GetSettingsFilePath();
            var filePicker = ServiceProvider.GetRequiredService<IProjectCommands>();

            JsProxyAsync.InvokeOnMainThread(() => path = filePicker.SaveProjectPicker(path));
            JsProxyAsync.FocusActiveBrowser();

            return path;
        }

        public string GetZCodeSavePath(string extension, bool json = false)
        {
            var path = TabState.GetSettingsFilePath();
            var filePicker = ServiceProvider.GetRequiredService<IProjectCommands>();

            // The extension and current path go to ResolveProjectName on the main thread. With
            // json true, the result is wrapped in a StringValueContainer and serialized.
            JsProxyAsync.InvokeOnMainThread(() => path = filePicker.ResolveProjectName(extension, path));

            JsProxyAsync.FocusActiveBrowser();

            if (!json)
                return path;

            return JsonConvert.SerializeObject(new StringValueContainer(path));
        }

        protected void SaveFile(string path, string saveOptions)
        {
            // Path then options is the order the DoWork overload reads back at indexes 0 and 1.
            object[] argz = { path, saveOptions };
            Start(SaveFile, argz);
        }

        protected void SaveProjectProgress(object sender, ProgressChangedEventArgs args)
        {
            var progress = args.ProgressPercentage;
            ReportProgress(ApplicationConstants.LoadingTitleSave, progress);
        }

        protected void LoadModelsProjectProgress(object sender, ProgressChangedEventArgs args)
        {
            var progress = args.ProgressPercentage;
            // Adds _file as details, which LoadProjectData sets before the loading handler is
            // created.
            ReportProgress(ApplicationConstants.LoadingTitleImport, progress, details:_file);
        }
        public void SetProjectModified(bool modified)
        {
            // The modified state is kept through SetIsCancelled, the same flag SaveFile clears
            // after a good write, and is mirrored in the tab title.
            TabState.SetIsCancelled(modified);
            JsProxyAsync.SetTabTitleEdited(modified);
        }

        public void SetSaveChangesShown(bool shown)
        {
            // Stored with SetIsConnected; SavedTabsPlusPlus clears it again.
            TabState.SetIsConnected(shown);
        }

        public void SavedTabsPlusPlus()
        {
            TabState.SetIsConnected(false);
            JsProxyAsync.SavedTabsPlusPlus();
        }

        public void SaveZCode(string report, bool exportToTxt, string path, bool exportGCode)
        {
            var args = new object[] { report, exportToTxt, path, exportGCode };
            // Uses StartNew rather than Start. The order report, exportToTxt, path, exportGCode is
            // read back by index in the override.
            StartNew(SaveZCode, args);
        }

        public object GetTabName()
        {
            // The tab name is the settings file name without its extension, serialized as a JSON
            // string.
            return JsonConvert.SerializeObject(Path.GetFileNameWithoutExtension(TabState.GetSettingsFilePath()));
        }
        protected abstract void SaveZCode(object sender, DoWorkEventArgs dw);

        /// <summary>
        /// Runs as the save job. Models, supports and resin supports whose ids are in the hidden
        /// lists are taken out so that only visible items are present during the write, and they
        /// are put back afterwards.
        /// </summary>
        protected void SaveFile(object sender, DoWorkEventArgs dw)
        {
            var path = (string)((object[])dw.Argument)[0];
            var saveOptions = JsonConvert.DeserializeObject<SaveOptions>((string)((object[])dw.Argument)[1]);

            // The four progress-tracker flags are set from the page's options before the handler
            // is created from TabState.
            TabState.GetProgressTracker().SetSupportRequested(saveOptions.ModelCompleted);
            TabState.GetProgressTracker().SupportCompleted = saveOptions.SupportCompleted;
            TabState.GetProgressTracker().SetAcknowledged(saveOptions.PrintSettingsCompleted);
            TabState.GetProgressTracker().SetDismissed(saveOptions.PreviewCompleted);

            // StopSaving stops the same ZProjFile task, and the IsCancelled check after Save then
            // skips the path and recent-file updates.
            var fileService = ZprojFileFactory.SyncModels(path, TabState, SaveProjectProgress, TabState.GetArchive().GetTokenSource(SolviTecTasks.ZProjFile));

            var hiddenModels = TabState.Models.Where(m => saveOptions.HiddenModels.Contains(m.Id)).ToList();

            lock (TabState.GetSyncRoot())
            {
                foreach (var mod in hiddenModels)
                {
                    TabState.Models.Remove(mod);
                }
            }

            // Structures are matched on Id and resin supports on SupportId, both against the same
            // HiddenSupports list.
            var hiddenSupports = TabState.DataManager.SupportStructures.Where(m => saveOptions.HiddenSupports.Contains(m.Id)).ToList();

            // Support structures are removed and restored without taking GetSyncRoot(). Only the
            // models collection is guarded here.
            foreach (var s in hiddenSupports)
            {
                TabState.DataManager.SupportStructures.Remove(s);
            }

            var hiddenResinSupports = TabState.ResinSupports.Supports.Where(m => saveOptions.HiddenSupports.Contains(m.SupportId)).ToList();

            foreach (var s in hiddenResinSupports)
            {
                TabState.ResinSupports.Supports.Remove(s);
            }

            // With no visible model, nothing is written and the path, title and recent list stay
            // as they were; the removed items are still restored below.
            if (TabState.Models.Any())
            {
                ReportProgress(ApplicationConstants.LoadingTitleSave, 0);
                // IsCancelled is cleared before writing and cleared again once the write
                // succeeds. A failed or stopped save therefore also leaves the flag false.
                TabState.SetIsCancelled(false);
                fileService.Save();
                ReportProgress(string.Empty, -1);

                // Only a write with no LastError that wasn't stopped moves the tab to the new
                // path, clears the edited mark and retitles the tab.
                if (fileService.LastError == null &&
                    !TabState.GetArchive().IsCancelled(SolviTecTasks.ZProjFile))
                {
                    TabState.SetSettingsFilePath(path);
                    TabState.SetIsCancelled(false);
                    JsProxyAsync.SetTabTitleEdited(false);
                    JsProxyAsync.SetTabTitleAsync(Path.GetFileName(path));
                    var printerName = TabState.Printer.Model;
                    // The recent-files label is the printer model, plus the printing profile name
                    // up to its first underscore once print settings or preview are done. For
                    // example, model "M1" and profile "PLA_fine" give "M1 PLA".
                    if (saveOptions.PrintSettingsCompleted || saveOptions.PreviewCompleted)
                    {
                        printerName += " " + TabState.Settings.PrintingProfile.Name.Split('_')[0];
                    }
                    RecentFiles.AddFileToList(path, printerName);
                }
            }

            // Items go back in whether or not the write succeeded, with models again added under
            // the sync root.
            lock (TabState.GetSyncRoot())
            {
                foreach (var mod in hiddenModels)
                {
                    TabState.Models.Add(mod);
                }
            }

            foreach (var s in hiddenSupports)
            {
                TabState.DataManager.SupportStructures.Add(s);
            }
            foreach (var s in hiddenResinSupports)
            {
                TabState.ResinSupports.Supports.Add(s);
            }

            if (saveOptions.CloseTab)
            {
                // Closes the tab at the current tab state index when the options ask for it.
                JsProxyAsync.CloseTabAsync(JsProxyAsync.GetTabStateIndex());
            }

            JsProxyAsync.CloseApp();
        }

        public void StopSaving()
        {
            // After this, SaveFile's IsCancelled check leaves the path and recent list unchanged.
            TabState.GetArchive().Stop(SolviTecTasks.ZProjFile);
        }

        protected abstract void ExportResinFile(string report, bool exportToTxt, string path);
        #endregion Public Methods & Properties
    }
}

// The concrete service the page reaches by this name; it stands with its base, whose members
// it fills.
namespace Melvidor.View.Services.Project
{
    using Melvidor.Shared.Abstracts.View.Services.Project;

    /// <summary>
    /// The project tab's file service the page calls by this name: saving and opening the
    /// project, the printer it shows, and writing the sliced print's Z-code file.
    /// </summary>
    public class ProjectFileService : BaseProjectFileService
    {
        public ProjectFileService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }

        public override object GetSelectedPrinter()
        {
            // Serializes the tab's current printer through the overload below.
            return GetSelectedPrinter(TabState.Printer);
        }

        /// <summary>
        /// Null gives null. IsSelected compares ids with the tab printer using a null-safe access,
        /// so a printer fetched by GetPrinterById is marked when it is the current one. ZCodeType
        /// reports the resin format for resin printers and the Z-code type otherwise.
        /// </summary>
        protected override object GetSelectedPrinter(PrinterBase defaultPrinter)
        {
            if (defaultPrinter == null)
                return null;

            return JsonConvert.SerializeObject(new ScenePrinter
            {
                Id = defaultPrinter.Id.ToString(),
                CompanyName = defaultPrinter.Company,
                ModelName = defaultPrinter.Model,
                PrinterModel = defaultPrinter.GetPrinterModel(),
                WorkingArea = defaultPrinter.FormatVolume(),
                IsSelected = TabState.Printer?.Id == defaultPrinter.Id,
                PlatformSize = defaultPrinter.BuildPlatform(),
                ZCodeType = defaultPrinter.IsResin ? defaultPrinter.ResinFormat().ToString() : defaultPrinter.ZCodeType.ToString(),
                IsResin = defaultPrinter.IsResin,
                IsCustomPrinter = defaultPrinter.IsCustomPrinter(),
                SupportTabEnabled = defaultPrinter.IsSingleExtruder
            });
        }

        /// <summary>
        /// Sends the models of the project file the tab was opened from to the page.
        /// </summary>
        protected override void LoadProjectData(object sender, DoWorkEventArgs dw)
        {
            // _file is set before SyncModels so that load progress already carries the name.
            // LoadModels' out value is discarded, and the closing ReportProgress(string.Empty, -1)
            // matches the call SaveFile makes after a write.
            _file = Path.GetFileName(TabState.GetSettingsFilePath());
            var storage = ZprojFileFactory.SyncModels(TabState.GetSettingsFilePath(), TabState, LoadModelsProjectProgress, TabState.GetArchive().GetTokenSource(SolviTecTasks.ZProjFile));
            PreloadModels(storage.LoadModels(out _));
            ReportProgress(string.Empty, -1);
        }

        /// <summary>
        /// Arguments: report, export to text, path, export G-code. The sliced print is written as
        /// the printer's Z-code file and copied to the path.
        /// </summary>
        protected override void SaveZCode(object sender, DoWorkEventArgs dw)
        {
            var args = (object[])dw.Argument;
            // Resin printers ignore the exportGCode flag and go to ExportResinFile with the first
            // three arguments.
            if (TabState.Printer.IsResin)
            {
                ExportResinFile((string)args[0], (bool)args[1], (string)args[2]);
                return;
            }

            PrepareZCode();
            // With exportGCode set, the prepared layers are filtered to GCodeCommand records and
            // converted for the printer kind. Null conversions are dropped, and each remaining
            // command is written as one line to the path.
            if ((bool)args[3])
            {
                // G-code: a line for each record that stands for a command.
                File.WriteAllLines((string)args[2], TabState.ZCode.GetLayers().OfType<GCodeCommands.GCodeCommand>()
                    .Select(c => c.Convert(TabState.Printer.PrinterKind(), false)).Where(c => c != null).Select(c => c.ToString()));
                return;
            }
            // Otherwise the temporary Z-code archive is prepared and copied to the path,
            // overwriting any existing file.
            PrepareTempZCode();
            File.Copy(TabState.GetArchivePath(), (string)args[2], true);
        }

        /// <summary>
        /// The printer's own formats go into its Z-code archive; the other resin printers' formats
        /// through their exporter, whose run-length images (IsSaving) come from its SplitBytes.
        /// </summary>
        protected override void ExportResinFile(string report, bool exportToTxt, string path)
        {
            // Maps the resin format to an exporter. Any other format leaves null and falls through
            // to the archive copy below.
            ResinExport.IResinExporter exporter = TabState.Printer.ResinFormat() switch
            {
                ResinFileFormat.Photon or ResinFileFormat.Cbddlp => new App.ResinBinaryExport.ResinBinaryExporter(),
                ResinFileFormat.Sl1 => new App.ResinZipExport.ZipArchiveExporter(),
                ResinFileFormat.Cws => new ResinExport.ResinZipExporter(),
                ResinFileFormat.Zip => new XmlManifestZipExport.ZipResinExporter(),
                _ => null
            };
            // Image generation gets the exporter's SplitBytes only when an exporter exists and
            // IsSaving() is true, and null otherwise. A false result ends the export with nothing
            // written.
            if (!GenerateResinZCodexImages(exporter?.IsSaving() == true ? exporter.SplitBytes : null))
                return;
            if (exporter != null)
            {
                // The exporter writes the print notes, resin layers, configuration, printer and
                // resin profile to the path, and the archive copy is skipped.
                exporter.Save(path, TabState.GetPrintNotes(), TabState.ResinLayers, TabState.ResinConfiguration, TabState.Printer, TabState.GetResinProfile());
                return;
            }
            PrepareTempZCode();
            File.Copy(TabState.GetArchivePath(), path, true);
        }
    }
}
