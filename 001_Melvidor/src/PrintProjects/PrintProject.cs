/*
 * Holds the whole state of one print job. That state covers the scene models, slicing results,
 * support data, resin layers, Z-code output, export bytes and report objects, plus flags the UI
 * watches. Most members are plain get/set pairs over private fields. A few setters also raise one
 * of four change events (state, layers, progress, busy), whose handlers are attached through
 * lock-free compare-and-swap loops. The constructor builds the shared helpers (worker pool,
 * cancellation registry, support generator, support manager) and the lock that guards Models, so
 * it must finish before Models is used. Dispose, or the finalizer, drops the references and
 * deletes the archive file on disk.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Melvidor.Configuration;
using Melvidor.Data;
using Melvidor.Printers.JsonSerializationClasses;
using App.Background;
using App.Slicing.Session;
using App.State;
using BackgroundTasks;
using Jobs.Cancellation;
using LayerSerialization;
using ModelDisplay;
using Meshing.Primitives;
using ModelStorage;
using Operations;
using Persistence;
using Printing.Models;
using PrintSettingsStorage;
using SupportGeneration;
using SupportStatus;
using SupportStructures.Generation;
using TaskCancellation;
using TaskCancellationTokens;
using ProgressTracking;
using Validation.Models;
using SupportGenerator = SupportStructures.Generation.SupportGenerator;

namespace PrintProjects
{
	/// <summary>
	/// Serves as the slicing session and owns disposable state, so callers should Dispose it rather
	/// than rely on the finalizer, which skips part of the cleanup.
	/// </summary>
	public class PrintProject : ISlicingSession, IDisposable
	{
		/// <summary>
		/// Worker pool created in the constructor; IsBusy and ResetSession dereference it without a
		/// null check, and ReleaseResources leaves it in place.
		/// </summary>
		private IBackgroundWorker sliceSession;

		/// <summary>
		/// Set by callers while slicing runs; IsBusy ORs it with the worker's own busy state, and
		/// ResetSession and explicit Dispose clear it.
		/// </summary>
		private bool slicing;

		private bool isLocked;

		/// <summary>
		/// Lock object for the Models property; it must exist before Models is assigned, because
		/// locking on a null reference throws ArgumentNullException.
		/// </summary>
		private object syncRoot;

		/// <summary>
		/// Raised only when a guarded setter actually changes its value: IsDirty, ProjectName,
		/// CurrentProjectState and IsConnected.
		/// </summary>
		private EventHandler stateChanged;

		private EventHandler layersChanged;

		private EventHandler progressChanged;

		/// <summary>
		/// Raised by SetIsLoaded and SetIsModified on every call, whether or not the value changed.
		/// </summary>
		private EventHandler busyChanged;

		private int currentLayer;

		private bool isLoaded;

		private bool isModified;

		private bool isValid;

		private bool isReady;

		private List<string> warnings;

		private bool isInitialized;

		private bool isDirty;

		private IStorableDocument materialProfile;

		/// <summary>
		/// Starts as the empty string, so the constructor's SetProjectName(string.Empty) finds no
		/// change and raises no StateChanged.
		/// </summary>
		private string projectName = "";

		private string currentProjectState = "";

		private SupportState progressTracker;

		private bool isCancelled;

		private bool isConnected;

		private PrinterBase printer;

		private PrintSettings settings;

		public Melvidor.Configuration.Interfaces.Configurations.IInfill Infill;

		private string settingsFilePath;

		private ObservableCollection<Model3> models;

		private ContourSlicing.SliceLayer[] slices;

		private SupportGenerator supportGenerator;

		private List<CylinderMesh> hollowHoles;

		private List<HeightArea> heightAreas;

		private List<int> possibleAlternativeExtruders;

		private SupportManager projectMetadata;

		private PrintFile zCode;

		private IJobCancellation layerSettings;

		private Point3[] replicateMoveVectors;

		/// <summary>
		/// Filled lazily from ZCode by GetZCodeDocument; see there for when the two can differ.
		/// </summary>
		private PrintFile zCodeDocument;

		private Melvidor.ZCode.Implementation.ZCodex.Pause[] pauses;

		private List<int> layerIndices;

		private ModelDisplayInfo resinProfile;

		private LayerRecord[] originalResinLayers;

		private LayerRecord[] resinLayers;

		private double resinRemovedEmptyLayersHeight;

		private string archivePath;

		private byte[] previewImage;

		private ITaskCanceller archive;

		private byte[] thumbnail;

		private ReportToJson reportJson;

		private ResinReportToJson resinReportJson;

		private string reportFileName;

		private IApplicationContext appEnvironment;

		private List<Operation> printNotes;

		private ProgressTask validationReport;

		private bool isExportReady;

		private IPersistable exportOptions;

		private byte[] exportData;

		private bool isCompressed;

		private bool isPreviewEnabled;

		private List<int> supportLayerIndices;

		/// <summary>
		/// Starts as an empty list, unlike most reference fields here, which stay null until a
		/// setter runs.
		/// </summary>
		private List<Slicer.Toolpath.SliceLayer.BridgeCollection.Bridge> supportPoints = new List<Slicer.Toolpath.SliceLayer.BridgeCollection.Bridge>();

		private long elapsedTicks;

		private bool isSliced;

		/// <summary>
		/// The reference never changes: GetMessages hands out this same list, so callers add to and
		/// clear it in place.
		/// </summary>
		private readonly List<string> messages = new List<string>();

		private Model3 selectedModel;

		private string selectedModelName;

		private Model3 primaryModel;

		private string exportFileName;

		public IBackgroundWorker GetSliceSession()
		{
			return sliceSession;
		}

		private void SetSliceSession(IBackgroundWorker value)
		{
			sliceSession = value;
		}

		/// <summary>
		/// True when either the worker pool reports busy or the Slicing flag is set; either alone
		/// is enough.
		/// </summary>
		public bool IsBusy()
		{
			return GetSliceSession().IsWorkerBusy() || Slicing;
		}

		public bool Slicing
		{
			get
			{
				return slicing;
			}
			set
			{
				slicing = value;
			}
		}

		public bool GetIsLocked()
		{
			return isLocked;
		}

		public void SetIsLocked(bool value)
		{
			isLocked = value;
		}

		public object GetSyncRoot()
		{
			return syncRoot;
		}

		/// <summary>
		/// Replacing the lock object means later Models access locks on the new object, while a
		/// thread still holding the old one no longer excludes them.
		/// </summary>
		public void SetSyncRoot(object value)
		{
			syncRoot = value;
		}

		/// <summary>
		/// Thread-safe subscription: each pass reads the current delegate, builds the combined one,
		/// and stores it with CompareExchange only if the field still holds what was read. If
		/// another thread changed it meanwhile, the loop retries with the fresh value, so no
		/// handler is lost.
		/// </summary>
		public event EventHandler StateChanged
		{
			add
			{
				EventHandler eventHandler = stateChanged;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref stateChanged, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			// Removal uses the same retry loop; Delegate.Remove yields null once the last handler
			// is gone, leaving the field empty so the ?.Invoke calls skip it.
			remove
			{
				EventHandler eventHandler = stateChanged;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref stateChanged, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Method form of the StateChanged compare-and-swap subscription, here for the layers
		/// event.
		/// </summary>
		public void AddLayersChanged(EventHandler handler)
		{
			EventHandler eventHandler = layersChanged;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref layersChanged, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void RemoveLayersChanged(EventHandler handler)
		{
			EventHandler eventHandler = layersChanged;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref layersChanged, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// Same retry loop for the progress event.
		/// </summary>
		public void AddProgressChanged(EventHandler handler)
		{
			EventHandler eventHandler = progressChanged;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref progressChanged, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void RemoveProgressChanged(EventHandler handler)
		{
			EventHandler eventHandler = progressChanged;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref progressChanged, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// Same retry loop for the busy event.
		/// </summary>
		public void AddBusyChanged(EventHandler handler)
		{
			EventHandler eventHandler = busyChanged;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref busyChanged, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void RemoveBusyChanged(EventHandler handler)
		{
			EventHandler eventHandler = busyChanged;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref busyChanged, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public int GetCurrentLayer()
		{
			return currentLayer;
		}

		public void SetCurrentLayer(int value)
		{
			currentLayer = value;
		}

		public bool GetIsLoaded()
		{
			return isLoaded;
		}

		public void SetIsLoaded(bool value)
		{
			isLoaded = value;
			// Raised with null event args and on every call, so handlers cannot tell whether
			// isLoaded really changed.
			busyChanged?.Invoke(this, null);
		}

		public bool GetIsModified()
		{
			return isModified;
		}

		public void SetIsModified(bool value)
		{
			isModified = value;
			busyChanged?.Invoke(this, null);
		}

		public bool GetIsValid()
		{
			return isValid;
		}

		public void SetIsValid(bool value)
		{
			isValid = value;
			// Validity changes are reported on the layers event, not the state event, and on every
			// call.
			layersChanged?.Invoke(this, null);
		}

		public bool GetIsReady()
		{
			return isReady;
		}

		public void SetIsReady(bool value)
		{
			isReady = value;
			// Readiness is reported on the progress event, on every call.
			progressChanged?.Invoke(this, null);
		}

		public List<string> GetWarnings()
		{
			return warnings;
		}

		public void SetWarnings(List<string> value)
		{
			warnings = value;
		}

		/// <summary>
		/// The extruders a model may print with instead of its own; the scene clears them when
		/// the printer changes.
		/// </summary>
		public void SetPossibleAlternativeExtruders(List<int> extruders)
		{
			possibleAlternativeExtruders = extruders;
		}

		public bool GetIsInitialized()
		{
			return isInitialized;
		}

		private void SetIsInitialized(bool value)
		{
			isInitialized = value;
		}

		public bool GetIsDirty()
		{
			return isDirty;
		}

		public void SetIsDirty(bool value)
		{
			// Only a real change raises StateChanged, so setting true twice notifies once.
			if (isDirty != value)
			{
				isDirty = value;
				stateChanged?.Invoke(this, null);
			}
		}

		public IStorableDocument GetMaterialProfile()
		{
			return materialProfile;
		}

		public void SetMaterialProfile(IStorableDocument value)
		{
			materialProfile = value;
		}

		public string GetProjectName()
		{
			return projectName;
		}

		public void SetProjectName(string value)
		{
			// String != compares contents, so assigning an equal string raises nothing.
			if (projectName != value)
			{
				projectName = value;
				stateChanged?.Invoke(this, null);
			}
		}

		public string CurrentProjectState
		{
			get
			{
				return currentProjectState;
			}
			set
			{
				if (currentProjectState != value)
				{
					currentProjectState = value;
					stateChanged?.Invoke(this, null);
				}
			}
		}

		public SupportState GetProgressTracker()
		{
			return progressTracker;
		}

		private void SetProgressTracker(SupportState value)
		{
			progressTracker = value;
		}

		public bool GetIsCancelled()
		{
			return isCancelled;
		}

		public void SetIsCancelled(bool value)
		{
			isCancelled = value;
		}

		public bool GetIsConnected()
		{
			return isConnected;
		}

		public void SetIsConnected(bool value)
		{
			if (isConnected != value)
			{
				isConnected = value;
				stateChanged?.Invoke(this, null);
			}
		}

		public PrinterBase Printer
		{
			get
			{
				return printer;
			}
			set
			{
				printer = value;
			}
		}

		public PrintSettings Settings
		{
			get
			{
				return settings;
			}
			set
			{
				settings = value;
			}
		}

		/// <summary>
		/// Both shortcuts dereference Settings, so they throw NullReferenceException while Settings
		/// is null, for example after ReleaseResources.
		/// </summary>
		public Melvidor.Configuration.Configuration Configuration => Settings.Configuration;

		public Melvidor.Configuration.ResinConfiguration ResinConfiguration => Settings.ResinConfiguration;

		public string GetSettingsFilePath()
		{
			return settingsFilePath;
		}

		public void SetSettingsFilePath(string value)
		{
			settingsFilePath = value;
		}

		public ObservableCollection<Model3> Models
		{
			get
			{
				// The lock guards only reading and replacing the collection reference; adding or
				// removing models through the returned collection happens outside it.
				lock (GetSyncRoot())
				{
					return models;
				}
			}
			private set
			{
				lock (GetSyncRoot())
				{
					models = value;
				}
			}
		}

		public ContourSlicing.SliceLayer[] Slices
		{
			get
			{
				return slices;
			}
			set
			{
				slices = value;
			}
		}

		/// <summary>
		/// Exposes the support generator built in the constructor; NeedsManualSupport reads its
		/// SupportStructures, and it is null after ReleaseResources.
		/// </summary>
		public SupportGenerator DataManager => supportGenerator;

		private void SetSupportGenerator(SupportGenerator value)
		{
			supportGenerator = value;
		}

		public List<CylinderMesh> HollowHoles
		{
			get
			{
				return hollowHoles;
			}
			set
			{
				hollowHoles = value;
			}
		}

		public List<HeightArea> HeightAreas
		{
			get
			{
				return heightAreas;
			}
			set
			{
				heightAreas = value;
			}
		}

		/// <summary>
		/// ResinSupports exposes the SupportManager kept in the field named projectMetadata.
		/// </summary>
		public SupportManager ResinSupports => projectMetadata;

		private void SetProjectMetadata(SupportManager value)
		{
			projectMetadata = value;
		}

		public PrintFile ZCode
		{
			get
			{
				return zCode;
			}
			set
			{
				zCode = value;
			}
		}

		public IJobCancellation GetLayerSettings()
		{
			return layerSettings;
		}

		public void SetLayerSettings(IJobCancellation value)
		{
			layerSettings = value;
		}

		public Point3[] ReplicateMoveVectors
		{
			get
			{
				return replicateMoveVectors;
			}
			set
			{
				replicateMoveVectors = value;
			}
		}

		public PrintFile GetZCodeDocument()
		{
			// The first call with no document set caches the current ZCode. If ZCode is A, this
			// returns A and keeps it, so after ZCode = B it still returns A until
			// SetZCodeDocument(null) clears the cache. While ZCode is null nothing is cached and
			// each call tries again.
			return zCodeDocument ?? (zCodeDocument = ZCode);
		}

		public void SetZCodeDocument(PrintFile value)
		{
			zCodeDocument = value;
		}

		public Melvidor.ZCode.Implementation.ZCodex.Pause[] GetPauses()
		{
			return pauses;
		}

		public void SetPauses(Melvidor.ZCode.Implementation.ZCodex.Pause[] value)
		{
			pauses = value;
		}

		public List<int> GetLayerIndices()
		{
			return layerIndices;
		}

		public void SetLayerIndices(List<int> value)
		{
			layerIndices = value;
		}

		public ModelDisplayInfo GetResinProfile()
		{
			return resinProfile;
		}

		public void SetResinProfile(ModelDisplayInfo value)
		{
			resinProfile = value;
		}

		public LayerRecord[] OriginalResinLayers
		{
			get
			{
				return originalResinLayers;
			}
			set
			{
				originalResinLayers = value;
			}
		}

		public LayerRecord[] ResinLayers
		{
			get
			{
				return resinLayers;
			}
			set
			{
				resinLayers = value;
			}
		}

		public double ResinRemovedEmptyLayersHeight
		{
			get
			{
				return resinRemovedEmptyLayersHeight;
			}
			set
			{
				resinRemovedEmptyLayersHeight = value;
			}
		}

		public string GetArchivePath()
		{
			return archivePath;
		}

		public void SetArchivePath(string value)
		{
			archivePath = value;
		}

		public byte[] GetPreviewImage()
		{
			return previewImage;
		}

		public void SetPreviewImage(byte[] value)
		{
			previewImage = value;
		}

		public ITaskCanceller GetArchive()
		{
			return archive;
		}

		private void SetArchive(ITaskCanceller value)
		{
			archive = value;
		}

		public byte[] GetThumbnail()
		{
			return thumbnail;
		}

		public void SetThumbnail(byte[] value)
		{
			thumbnail = value;
		}

		public ReportToJson GetReportJson()
		{
			return reportJson;
		}

		public void SetReportJson(ReportToJson value)
		{
			reportJson = value;
		}

		public ResinReportToJson GetResinReportJson()
		{
			return resinReportJson;
		}

		public void SetResinReportJson(ResinReportToJson value)
		{
			resinReportJson = value;
		}

		public string GetReportFileName()
		{
			return reportFileName;
		}

		public void SetReportFileName(string value)
		{
			reportFileName = value;
		}

		public void LoadSettings(string path = null)
		{
			// The manager is built from the current Settings and the app data folder, and its
			// result replaces Settings; a null path is passed through unchanged.
			PrintSettingsManager settingsManager = new PrintSettingsManager(Settings, GetAppEnvironment().AppDataPath);
			Settings = settingsManager.LoadSettings(Printer, path);
		}

		public void SaveSettings(string path)
		{
			PrintSettingsManager settingsManager = new PrintSettingsManager(Settings, GetAppEnvironment().AppDataPath);
			// Saving passes the app's current language along with the printer and target path.
			settingsManager.SaveSettings(GetAppEnvironment().GetLanguage(), Printer, path);
		}

		public IApplicationContext GetAppEnvironment()
		{
			return appEnvironment;
		}

		private void SetAppEnvironment(IApplicationContext value)
		{
			appEnvironment = value;
		}

		public void ResetSession()
		{
			// Resets the cancellation registry, cancels the background worker, then clears
			// Slicing, after which IsBusy depends only on the worker's own state.
			GetArchive().Reset();
			GetSliceSession().CancelWorker();
			Slicing = false;
		}

		public List<Operation> GetPrintNotes()
		{
			return printNotes;
		}

		public void SetPrintNotes(List<Operation> value)
		{
			printNotes = value;
		}

		public ProgressTask GetValidationReport()
		{
			return validationReport;
		}

		public void SetValidationReport(ProgressTask value)
		{
			validationReport = value;
		}

		private SlicerControl.SlicingController mySlicer;

		public SlicerControl.SlicingController GetMySlicer()
		{
			return mySlicer;
		}

		public void SetMySlicer(SlicerControl.SlicingController value)
		{
			mySlicer = value;
		}

		// The one unknown-printer flag: TryLoadProject and the preview's Z-code load read it as GetIsSliced.
		public void SetUnknownPrinter(bool value)
		{
			isSliced = value;
		}

		public bool AreMaterialSettingsVisible { get; set; }

		public bool IsTaskCanceled { get; set; }

		public bool GetIsExportReady()
		{
			return isExportReady;
		}

		public void SetIsExportReady(bool value)
		{
			isExportReady = value;
		}

		public IPersistable GetExportOptions()
		{
			return exportOptions;
		}

		public void SetExportOptions(IPersistable value)
		{
			exportOptions = value;
		}

		public byte[] GetExportData()
		{
			return exportData;
		}

		public void SetExportData(byte[] value)
		{
			exportData = value;
		}

		public bool GetIsCompressed()
		{
			return isCompressed;
		}

		public void SetIsCompressed(bool value)
		{
			isCompressed = value;
		}

		public bool GetIsPreviewEnabled()
		{
			return isPreviewEnabled;
		}

		public void SetIsPreviewEnabled(bool value)
		{
			isPreviewEnabled = value;
		}

		public List<int> GetSupportLayerIndices()
		{
			return supportLayerIndices;
		}

		public void SetSupportLayerIndices(List<int> value)
		{
			supportLayerIndices = value;
		}

		public bool NeedsManualSupport()
		{
			// Manual support is needed only when automatic support is off and the generator
			// already holds at least one structure; with AutomaticSupport true the result is false
			// whatever structures exist.
			if (!Settings.AutomaticSupport)
			{
				return DataManager.SupportStructures.Any();
			}
			return false;
		}

		public List<Slicer.Toolpath.SliceLayer.BridgeCollection.Bridge> GetSupportPoints()
		{
			return supportPoints;
		}

		public void SetSupportPoints(List<Slicer.Toolpath.SliceLayer.BridgeCollection.Bridge> value)
		{
			supportPoints = value;
		}

		public long GetElapsedTicks()
		{
			return elapsedTicks;
		}

		public void SetElapsedTicks(long value)
		{
			elapsedTicks = value;
		}

		public bool GetIsSliced()
		{
			// SetIsSliced and SetUnknownPrinter both write isSliced, so whichever ran last decides
			// what this returns.
			return isSliced;
		}

		public void SetIsSliced(bool value)
		{
			isSliced = value;
		}

		public List<string> GetMessages()
		{
			return messages;
		}

		public Model3 GetSelectedModel()
		{
			return selectedModel;
		}

		public void SetSelectedModel(Model3 value)
		{
			selectedModel = value;
		}

		public string GetSelectedModelName()
		{
			return selectedModelName;
		}

		public void SetSelectedModelName(string value)
		{
			selectedModelName = value;
		}

		public Model3 GetPrimaryModel()
		{
			return primaryModel;
		}

		public void SetPrimaryModel(Model3 value)
		{
			primaryModel = value;
		}

		public string GetExportFileName()
		{
			return exportFileName;
		}

		public void SetExportFileName(string value)
		{
			exportFileName = value;
		}

		public bool IsVersionNewer(string version, string referenceVersion)
		{
			// Both strings go through the same conversion, and the comparison is strict, so equal
			// versions return false; comparing a version with itself gives false.
			int referenceNumber = Melvidor.Configuration.PrintSettings.SofwareVersionStringToInt(referenceVersion);
			int versionNumber = Melvidor.Configuration.PrintSettings.SofwareVersionStringToInt(version);
			return referenceNumber < versionNumber;
		}

		public PrintProject(IApplicationContext context)
		{
			// Created first because the Models assignment below locks on it.
			syncRoot = new object();
			SetAppEnvironment(context);
			SetProgressTracker(new SupportState());
			Models = new ObservableCollection<Model3>();
			SetSupportGenerator(new SupportGenerator());
			HollowHoles = new List<CylinderMesh>();
			HeightAreas = new List<HeightArea>();
			SetProjectMetadata(new SupportManager());
			// These fields already hold their starting values, so no StateChanged is raised here;
			// no handler could be attached yet anyway.
			SetProjectName(string.Empty);
			CurrentProjectState = string.Empty;
			SetIsCancelled(false);
			SetIsConnected(false);
			SetWarnings(new List<string>());
			SetIsInitialized(false);
			// GetArchive returns this registry, which ResetSession and explicit Dispose reset.
			SetArchive(new TaskCancellationRegistry());
			SetSliceSession(new BackgroundWorkerPool());
			SetPrintNotes(new List<Operation>());
			// An empty array rather than null, so readers can enumerate it right after
			// construction.
			ReplicateMoveVectors = new Point3[0];
		}

		/// <summary>
		/// Drops the references the project holds and removes the archive file from disk.
		/// </summary>
		private void ReleaseResources()
		{
			if (Models != null)
			{
				// Each slot is set to null before the collection is dropped, so CollectionChanged
				// subscribers see every model replaced by null. The count stays the same, so the
				// loop visits each slot, and every Models access takes the lock again.
				for (int i = 0; i < Models.Count; i++)
				{
					Models[i] = null;
				}
			}
			Models = null;
			Slices = null;
			ZCode = null;
			SetMaterialProfile(null);
			Settings = null;
			HollowHoles = null;
			HeightAreas = null;
			SetSupportGenerator(null);
			SetProjectMetadata(null);
			Printer = null;
			SetWarnings(null);
			SetResinProfile(null);
			OriginalResinLayers = null;
			ResinLayers = null;
			SetZCodeDocument(null);
			SetSelectedModel(null);
			SetSelectedModelName(null);
			SetPrimaryModel(null);
			SetExportFileName(null);
			// File.Exists returns false for a null or empty path, so a project that never set an
			// archive path skips deletion.
			if (File.Exists(GetArchivePath()))
			{
				try
				{
					// Failures such as a file in use or missing permission are swallowed, so
					// disposal still finishes.
					File.Delete(GetArchivePath());
				}
				catch
				{
				}
			}
		}

		private void Dispose(bool disposing)
		{
			// References are released on both paths. The registry reset and the Slicing clear run
			// only on explicit Dispose, not from the finalizer, where other managed objects may
			// already be finalized.
			ReleaseResources();
			if (disposing)
			{
				GetArchive().Reset();
				Slicing = false;
			}
			// After disposal GetIsInitialized returns true; the constructor left it false.
			SetIsInitialized(true);
		}

		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization after an explicit Dispose keeps the finalizer from running
			// the release a second time.
			GC.SuppressFinalize(this);
		}

		~PrintProject()
		{
			// Passes false, so only the reference release and archive file deletion run on this
			// path.
			Dispose(false);
		}
	}
}
