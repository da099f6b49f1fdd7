/*
 * Declares the state of one slicing session: status flags, printer and settings, loaded models,
 * slice and resin layer data, export output and reports. Most of it is reached through paired get
 * and set methods or properties. Change notices come through the StateChanged event and three
 * Add/Remove handler pairs for layers, progress and busy state. Background work is reached as an
 * IBackgroundWorker through GetSliceSession. The session is IDisposable, so its owner must dispose
 * it when done with it.
 */
#pragma warning disable CS1591
using System;
using System.Collections.Generic;
using App.Background;

namespace App.Slicing.Session
{
	public interface ISlicingSession : IDisposable
	{
		event EventHandler StateChanged;

		/// <summary>
		/// Handlers are passed to methods rather than attached to an event, so detaching one needs
		/// the matching Remove call with the same handler.
		/// </summary>
		void AddLayersChanged(EventHandler handler);

		void RemoveLayersChanged(EventHandler handler);

		void AddProgressChanged(EventHandler handler);

		void RemoveProgressChanged(EventHandler handler);

		void AddBusyChanged(EventHandler handler);

		void RemoveBusyChanged(EventHandler handler);

		/// <summary>
		/// Loaded, modified, valid and ready are separate flags with separate setters; nothing here
		/// ties one to another, so a caller sets each flag it means to change.
		/// </summary>
		bool GetIsLoaded();

		void SetIsLoaded(bool value);

		bool GetIsModified();

		void SetIsModified(bool value);

		bool GetIsValid();

		void SetIsValid(bool value);

		bool GetIsReady();

		void SetIsReady(bool value);

		void ResetSession();

		/// <summary>
		/// The returned worker offers IsWorkerBusy and CancelWorker, which are this contract's
		/// means to check on or stop a background job.
		/// </summary>
		IBackgroundWorker GetSliceSession();

		/// <summary>
		/// Busy state has only a getter here, unlike the other flags.
		/// </summary>
		bool IsBusy();

		bool Slicing
		{
			get;
			set;
		}

		bool GetIsLocked();

		void SetIsLocked(bool value);

		/// <summary>
		/// The lock object can be replaced through SetSyncRoot, so code that locks should lock on
		/// the object it read, not on a later read.
		/// </summary>
		object GetSyncRoot();

		void SetSyncRoot(object value);

		int GetCurrentLayer();

		void SetCurrentLayer(int value);

		ModelStorage.IStorableDocument GetMaterialProfile();

		void SetMaterialProfile(ModelStorage.IStorableDocument value);

		bool GetIsCancelled();

		void SetIsCancelled(bool value);

		bool GetIsConnected();

		void SetIsConnected(bool value);

		string GetProjectName();

		void SetProjectName(string value);

		string CurrentProjectState
		{
			get;
			set;
		}

		SupportStatus.SupportState GetProgressTracker();

		global::Printing.Models.PrinterBase Printer
		{
			get;
			set;
		}

		Melvidor.Configuration.PrintSettings Settings
		{
			get;
			set;
		}

		/// <summary>
		/// Configuration and ResinConfiguration are get-only, unlike Settings, so they cannot be
		/// swapped through this contract.
		/// </summary>
		Melvidor.Configuration.Configuration Configuration
		{
			get;
		}

		Melvidor.Configuration.ResinConfiguration ResinConfiguration
		{
			get;
		}

		string GetSettingsFilePath();

		void SetSettingsFilePath(string value);

		/// <summary>
		/// Get-only ObservableCollection: callers change its contents instead of replacing it, and
		/// each change raises CollectionChanged.
		/// </summary>
		System.Collections.ObjectModel.ObservableCollection<Melvidor.Data.Model3> Models
		{
			get;
		}

		ContourSlicing.SliceLayer[] Slices
		{
			get;
			set;
		}

		SupportStructures.Generation.SupportGenerator DataManager
		{
			get;
		}

		List<Meshing.Primitives.CylinderMesh> HollowHoles
		{
			get;
			set;
		}

		List<Melvidor.Data.HeightArea> HeightAreas
		{
			get;
			set;
		}

		SupportGeneration.SupportManager ResinSupports
		{
			get;
		}

		/// <summary>
		/// The ZCode property and the Get/SetZCodeDocument pair both carry a PrintFile; this
		/// contract does not say whether they hold the same object.
		/// </summary>
		Validation.Models.PrintFile ZCode
		{
			get;
			set;
		}

		Jobs.Cancellation.IJobCancellation GetLayerSettings();

		void SetLayerSettings(Jobs.Cancellation.IJobCancellation value);

		Melvidor.Data.Point3[] ReplicateMoveVectors
		{
			get;
			set;
		}

		Validation.Models.PrintFile GetZCodeDocument();

		void SetZCodeDocument(Validation.Models.PrintFile value);

		ModelDisplay.ModelDisplayInfo GetResinProfile();

		void SetResinProfile(ModelDisplay.ModelDisplayInfo value);

		/// <summary>
		/// Original and current resin layers are two separate LayerRecord arrays.
		/// </summary>
		LayerSerialization.LayerRecord[] OriginalResinLayers
		{
			get;
			set;
		}

		LayerSerialization.LayerRecord[] ResinLayers
		{
			get;
			set;
		}

		double ResinRemovedEmptyLayersHeight
		{
			get;
			set;
		}

		TaskCancellation.ITaskCanceller GetArchive();

		App.State.IApplicationContext GetAppEnvironment();

		void LoadSettings(string path = null);

		void SaveSettings(string path);

		List<string> GetWarnings();

		void SetWarnings(List<string> value);

		/// <summary>
		/// Write-only here; there is no matching getter for the extruder list.
		/// </summary>
		void SetPossibleAlternativeExtruders(List<int> extruders);

		/// <summary>
		/// Has no setter, so initialization state cannot be forced through this contract.
		/// </summary>
		bool GetIsInitialized();

		bool GetIsDirty();

		void SetIsDirty(bool value);

		string GetArchivePath();

		void SetArchivePath(string value);

		/// <summary>
		/// Preview image and thumbnail are raw byte arrays with no format stated here.
		/// </summary>
		byte[] GetPreviewImage();

		void SetPreviewImage(byte[] value);

		byte[] GetThumbnail();

		void SetThumbnail(byte[] value);

		Melvidor.Printers.JsonSerializationClasses.ReportToJson GetReportJson();

		void SetReportJson(Melvidor.Printers.JsonSerializationClasses.ReportToJson value);

		Melvidor.Printers.JsonSerializationClasses.ResinReportToJson GetResinReportJson();

		void SetResinReportJson(Melvidor.Printers.JsonSerializationClasses.ResinReportToJson value);

		Melvidor.ZCode.Implementation.ZCodex.Pause[] GetPauses();

		void SetPauses(Melvidor.ZCode.Implementation.ZCodex.Pause[] value);

		List<int> GetLayerIndices();

		void SetLayerIndices(List<int> value);

		List<Operations.Operation> GetPrintNotes();

		void SetPrintNotes(List<Operations.Operation> value);

		ProgressTracking.ProgressTask GetValidationReport();

		void SetValidationReport(ProgressTracking.ProgressTask value);

		SlicerControl.SlicingController GetMySlicer();

		void SetMySlicer(SlicerControl.SlicingController value);

		/// <summary>
		/// Set when a loaded Z-code names a printer model the catalog does not hold.
		/// </summary>
		void SetUnknownPrinter(bool value);

		bool AreMaterialSettingsVisible
		{
			get;
			set;
		}

		bool IsTaskCanceled
		{
			get;
			set;
		}

		bool GetIsExportReady();

		void SetIsExportReady(bool value);

		Persistence.IPersistable GetExportOptions();

		void SetExportOptions(Persistence.IPersistable value);

		byte[] GetExportData();

		void SetExportData(byte[] value);

		bool GetIsCompressed();

		void SetIsCompressed(bool value);

		bool GetIsPreviewEnabled();

		void SetIsPreviewEnabled(bool value);

		List<int> GetSupportLayerIndices();

		void SetSupportLayerIndices(List<int> value);

		bool NeedsManualSupport();

		List<Slicer.Toolpath.SliceLayer.BridgeCollection.Bridge> GetSupportPoints();

		void SetSupportPoints(List<Slicer.Toolpath.SliceLayer.BridgeCollection.Bridge> value);

		long GetElapsedTicks();

		void SetElapsedTicks(long value);

		/// <summary>
		/// Messages have only a getter, whereas warnings have both a getter and a setter.
		/// </summary>
		System.Collections.Generic.List<string> GetMessages();

		bool GetIsSliced();

		void SetIsSliced(bool value);

		Melvidor.Data.Model3 GetSelectedModel();

		void SetSelectedModel(Melvidor.Data.Model3 value);

		string GetSelectedModelName();

		void SetSelectedModelName(string value);

		Melvidor.Data.Model3 GetPrimaryModel();

		void SetPrimaryModel(Melvidor.Data.Model3 value);

		string GetExportFileName();

		void SetExportFileName(string value);

		string GetReportFileName();

		void SetReportFileName(string value);

		/// <summary>
		/// Both versions are passed as strings, so the implementation does the parsing and
		/// comparing.
		/// </summary>
		bool IsVersionNewer(string version, string otherVersion);
	}
}
