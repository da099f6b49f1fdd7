/*
 * Saves a printing project to a key-value store and restores it. Save writes the printer identity,
 * the models with their transforms baked in and the resin settings. Depending on the session's
 * progress tracker, it also writes supports, hollowing data, serialized print files and layers,
 * then calls base.Save. Load runs base.Load and rejects files that lack "SW" or whose version is
 * too new. It then resolves the printer and its settings, normalizes those settings and rebuilds
 * the print files from "C" and "LC". CommunicationWithLogs wraps both calls with log lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using NLog;
using App.Printing;
using App.Slicing.Session;
using PrinterCatalog;
using LayerSerialization;
using Meshing.Primitives;
using Pipelines.Chains;
using PrinterErrors;
using PrintSettingsStorage;
using Slicing.Support;
using StringResources;
using ResinSupportGeneration;
using Validation.Models;
using Melvidor.Configuration;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Data;
using Melvidor.Printers.JsonSerializationClasses;

namespace ProjectFiles;

public class Xyz3ZipProject : PrinterProfileBase
{
	public Xyz3ZipProject(string path, ISlicingSession profileSettings, EventHandler<ProgressChangedEventArgs> progressChanged, ProfileSourceBase context, string printerName)
		: base(path, profileSettings, progressChanged, context, printerName)
	{
	}

	public override void Save()
	{
		GetStore().WriteObject2<string>(StringTable.GetMessage(35988), GetProfileSettings().Printer.Model, null);
		GetStore().WriteObject2<string>("id", GetProfileSettings().Printer.Id.ToString(), null);
		GetStore().WriteObject2<string>(StringTable.GetMessage(36040), GetProfileSettings().CurrentProjectState, null);
		Model3[] models = new Model3[GetProfileSettings().Models.Count];
		// Each iteration writes only its own slot of the pre-sized array, so the models can be
		// transformed in parallel without locking.
		Parallel.For(0, GetProfileSettings().Models.Count, i =>
		{
			models[i] = GetProfileSettings().Models[i].GetTransformedModel(true, true, true);
			// The baked copy keeps one identity matrix and no mirror, so LoadModels does not apply them again.
			models[i].TransformationMatrixes = new List<Matrix4> { new Matrix4() };
			models[i].MirrorFlip = false;
		});
		GetStore().WriteObject2<Model3[]>(StringTable.GetMessage(36082), models, null);
		GetStore().WriteObject2<ResinPrintSettingsToJson>("PS", PrintSettingsManager.ToResinSettingsJson(GetProfileSettings().Settings), null);
		// "SP" is written only together with the supports.
		if (GetProfileSettings().GetProgressTracker().SupportCompleted)
		{
			GetStore().WriteObject2<List<SupportGeneratorBase>>(StringTable.GetMessage(36128), GetProfileSettings().ResinSupports.Supports, null);
			GetStore().WriteObject2<bool>("SP", true, null);
		}
		if (GetProfileSettings().GetProgressTracker().GetAcknowledged())
		{
			GetStore().WriteObject2<bool>(StringTable.GetMessage(36212), true, null);
			GetStore().WriteObject2<List<CylinderMesh>>(StringTable.GetMessage(36242), GetProfileSettings().HollowHoles, null);
			GetStore().WriteObject2<List<HeightArea>>(StringTable.GetMessage(36268), GetProfileSettings().HeightAreas, null);
		}
		if (GetProfileSettings().GetProgressTracker().GetDismissed() && GetProfileSettings().ZCode != null)
		{
			using MemoryStream memoryStream = new MemoryStream();
			PrintFile zCode = GetProfileSettings().ZCode;
			// The reference is passed by ref, so the resin profile may replace the ZCode object
			// that is configured and saved here.
			GetProfileSettings().GetResinProfile()?.MovePauseCommands(ref zCode);
			zCode.SetConfiguration(GetProfileSettings().Configuration);
			zCode.Save(memoryStream);
			GetStore().WriteObject2<byte[]>("C", memoryStream.ToArray(), null);
			if (GetProfileSettings().GetZCodeDocument() != null)
			{
				using MemoryStream memoryStream2 = new MemoryStream();
				PrintFile data = GetProfileSettings().GetZCodeDocument();
				// The resin profile's pauses are placed before the document is serialized, as for
				// "C", so "LC" holds them too.
				GetProfileSettings().GetResinProfile()?.MovePauseCommands(ref data);
				data.Save(memoryStream2);
				// This is a reference comparison. When the document is the same object as ZCode,
				// "LC" is left unwritten, and Load then makes the document share ZCode again.
				if (GetProfileSettings().GetZCodeDocument() != GetProfileSettings().ZCode)
				{
					GetStore().WriteObject2<byte[]>("LC", memoryStream2.ToArray(), null);
				}
			}
			else
			{
				// With no separate document, "LC" gets the same bytes as "C", so Load rebuilds two
				// equal but separate print files.
				GetStore().WriteObject2<byte[]>("LC", memoryStream.ToArray(), null);
			}
			if (GetProfileSettings().ResinLayers != null)
			{
				GetStore().WriteObject2<LayerRecord[]>(StringTable.GetMessage(36338), GetProfileSettings().ResinLayers, null);
				GetStore().WriteObject2<double>(StringTable.GetMessage(36364), GetProfileSettings().ResinRemovedEmptyLayersHeight, null);
				GetStore().WriteObject2<List<int>>(StringTable.GetMessage(36426), GetProfileSettings().GetResinProfile()?.GetPausedLayerList(), null);
				// The original layers are written only when they are a different array from the
				// current ones. The ?? fallback writes the current layers if the original is null.
				if (GetProfileSettings().OriginalResinLayers != GetProfileSettings().ResinLayers)
				{
					GetStore().WriteObject2<LayerRecord[]>(StringTable.GetMessage(36452), GetProfileSettings().OriginalResinLayers ?? GetProfileSettings().ResinLayers, null);
				}
				GetStore().WriteObject2<List<SupportSpec>>(StringTable.GetMessage(36494), GetProfileSettings().ResinSupports.SecondarySupports, null);
			}
			GetStore().WriteObject2<Point3[]>(StringTable.GetMessage(36526), GetProfileSettings().ReplicateMoveVectors, null);
		}
		else
		{
			// Empty arrays make Load skip reading, because it only reads "C" when the bytes are
			// non-empty.
			GetStore().WriteObject2<byte[]>("C", new byte[0], null);
			GetStore().WriteObject2<byte[]>("LC", new byte[0], null);
		}
		// A missing thumbnail is stored as an empty array, which Load ignores.
		GetStore().WriteObject2<byte[]>("V", GetProfileSettings().GetThumbnail() ?? new byte[0], null);
		base.Save();
		// After a cancelled save, any file left at Path is removed rather than kept half written.
		if (GetStore().CancelToken != null && GetStore().CancelToken.IsCancellationRequested && System.IO.File.Exists(Path))
		{
			System.IO.File.Delete(Path);
		}
	}

	public override void Load()
	{
		base.Load();
		GetProfileSettings().SetMaterialProfile(GetStore());
		// A file without "SW" is treated as unsupported. The error is recorded in LastError
		// instead of thrown, and loading stops.
		string text = GetStore().ReadObject<string>("SW", null);
		if (text == null)
		{
			GetStore().LastError = new IOException("Unsupported ZIP project file");
			return;
		}
		// Loading stops with a NotSupportedException carrying the stored text when the "SW" text
		// converts to a larger number than the value from GetPrinterName.
		if (PrintSettings.SofwareVersionStringToInt(GetPrinterName()) < PrintSettings.SofwareVersionStringToInt(text))
		{
			GetStore().LastError = new NotSupportedException(text);
			return;
		}
		string id = GetStore().ReadObject<string>("id", null);
		try
		{
			// The lookup runs only when no printer is set yet. If the stored id is not found, the
			// printer is marked unknown and loading stops before any settings change.
			GetProfileSettings().Printer ??= context.FindProfileByName(id);
		}
		catch (ModelNotFoundException)
		{
			GetProfileSettings().SetUnknownPrinter(true);
			return;
		}
		if (GetProfileSettings().Printer == null)
		{
			throw new Exception();
		}
		// Settings are replaced by the printer's current settings, and then the saved "PS" values
		// are applied on top of them.
		GetProfileSettings().Settings = GetProfileSettings().Printer.CurrentSettings();
		PrintSettingsManager printSettingsManager = new PrintSettingsManager(GetProfileSettings().Settings, GetProfileSettings().GetAppEnvironment().AppDataPath);
		ResinPrintSettingsToJson resinPrintSettingsToJson = GetStore().ReadObject<ResinPrintSettingsToJson>("PS", null);
		if (resinPrintSettingsToJson != null)
		{
			string materialGroup = GetProfileSettings().Settings?.GetMaterialGroupForMaterial(resinPrintSettingsToJson.PrintingProfile);
			// The stored material group is replaced by the group the current settings map its
			// printing profile to, so the applied settings agree with this installation.
			if (resinPrintSettingsToJson.MaterialGroup != materialGroup)
			{
				resinPrintSettingsToJson.MaterialGroup = materialGroup;
			}
			printSettingsManager.ApplyResinSettings(resinPrintSettingsToJson);
		}
		if (GetProfileSettings().Settings != null)
		{
			if (GetProfileSettings().GetMaterialProfile().Exists("SP"))
			{
				GetProfileSettings().Settings.SupportParamsUpdatedOutsidePrintSettings = true;
			}
			// This prefers the configured printer with the saved id and keeps the current one if
			// none matches.
			GetProfileSettings().Settings.Printer = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements.FirstOrDefault((IPrinter p) => p.Id == id) ?? GetProfileSettings().Settings.Printer;
			if (GetProfileSettings().Settings.IsAdvanced == 0)
			{
				GetProfileSettings().Settings.ResetAdvancedParams(true, false, false);
			}
			if (new string[2] { "B", "A" }.Contains(GetProfileSettings().Settings.MaterialGroup.Id))
			{
				GetProfileSettings().Settings.ResetExternalMaterialSettings();
			}
			// A support density below 1 is replaced by the configuration's infill increment.
			if (GetProfileSettings().Settings.SupportDensity < 1f)
			{
				GetProfileSettings().Settings.SupportDensity = GetProfileSettings().Settings.Configuration.SB_InfillIncrement;
			}
			if (GetProfileSettings().Settings.IsAdvanced == 0)
			{
				GetProfileSettings().Settings.ResetExternalMaterialSettings();
				GetProfileSettings().Settings.ResetFirstLayerParams();
				GetProfileSettings().Settings.ResetRaftParams(true);
				if (GetProfileSettings().Settings.AutomaticSupport)
				{
					GetProfileSettings().Settings.ResetSupportParams(true);
				}
			}
			// ZCode and the document start as two separate PrintFiles. LoadAndPrepareConfig runs
			// after ZCode is read and before "LC" is read.
			if (GetStore().Exists("C"))
			{
				byte[] bytes = GetStore().ReadObject<byte[]>("C", null);
				if (bytes != null && bytes.Length != 0 && GetProfileSettings().Settings != null)
				{
					GetProfileSettings().ZCode = new PrintFile(null);
					GetProfileSettings().SetZCodeDocument(new PrintFile(null));
					GetProfileSettings().ZCode.Read(new MemoryStream(bytes), GetProfileSettings().GetAppEnvironment().IsDatabaseAccessible(), GetProfileSettings().Settings);
					GetProfileSettings().Settings.LoadAndPrepareConfig(null, null, false, false);
					if (GetStore().Exists("LC"))
					{
						GetProfileSettings().GetZCodeDocument().Read(new MemoryStream(GetStore().ReadObject<byte[]>("LC", null)), GetProfileSettings().GetAppEnvironment().IsDatabaseAccessible(), GetProfileSettings().Settings);
					}
					else
					{
						// A missing "LC" makes both references point at one object, matching the
						// case where Save skipped "LC".
						GetProfileSettings().SetZCodeDocument(GetProfileSettings().ZCode);
					}
				}
			}
		}
		byte[] bytes2 = GetStore().ReadObject<byte[]>("V", null);
		if (bytes2 != null && bytes2.Length != 0)
		{
			GetProfileSettings().SetThumbnail(bytes2);
		}
	}

	public override DefaultProfileToJson GetDefaultProfile()
	{
		// This runs base.Load, and the store is read only for a file inside the entry assembly's
		// directory. Any other path returns null.
		base.Load();
		if (!Path.Contains(System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location)))
		{
			return null;
		}
		return GetStore().ReadObject<DefaultProfileToJson>(StringTable.GetMessage(36686), null);
	}
}

/// <summary>
/// The project file (Xyz3ZipProject) with its saves and loads written to the program's log,
/// which RequestFactory uses when SHOW_COMMUNICATION_LOG is set.
/// </summary>
public class CommunicationWithLogs : Xyz3ZipProject
{
	/// <summary>
	/// One logger is shared by every instance of this class.
	/// </summary>
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();

	public CommunicationWithLogs(string path, ISlicingSession profileSettings, EventHandler<ProgressChangedEventArgs> progressChanged, ProfileSourceBase context, string printerName)
		: base(path, profileSettings, progressChanged, context, printerName)
	{
	}

	public override void Save()
	{
		Log.Info("Saving project {0}", Path);
		base.Save();
		// This logs LastError's message, or "ok" when no error was recorded.
		Log.Info("Saved project {0}: {1}", Path, LastError?.Message ?? "ok");
	}

	public override void Load()
	{
		Log.Info("Loading project {0}", Path);
		base.Load();
		Log.Info("Loaded project {0}: {1}", Path, LastError?.Message ?? "ok");
	}
}
