/*
 * Saves and loads a project through the key/value dictionary inherited from ProjectStoreBase, with
 * every key fetched from the string table. Save fills the dictionary with printer identity,
 * project state, transformed models, print settings and, depending on support state, support,
 * hollowing and layer data, then lets base.Save persist it. Load runs base.Load first, then checks
 * the stored software version, resolves the printer, rebuilds settings from it and overlays the
 * saved ones. Layer buffers that Save wrote as empty arrays are skipped by Load's length checks.
 */
using Common.Entities.Printers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Data;
using Melvidor.Printers.JsonSerializationClasses;
namespace Printing.ProjectStorage
{
  public class ProjectFileStore : ProjectStoreBase
  {
    public override void Save()
    {
      // Load later reads the printer id back under the same key as the second write here, so these
      // keys must stay in step between Save and Load.
      this.GetValuesDictionary().Set<string>(StringLookup.StringTable.GetString(46558), this.GetModelSource().Printer.Model, null);
      this.GetValuesDictionary().Set<string>(StringLookup.StringTable.GetString(46588), this.GetModelSource().Printer.Id.ToString(), null);
      this.GetValuesDictionary().Set<string>(StringLookup.StringTable.GetString(46610), this.GetModelSource().CurrentProjectState, null);
      // The array is sized to the model count so each parallel iteration writes only its own slot
      // models[i], which keeps the saved order equal to the collection order whatever order the
      // threads finish in.
      Model3[] models = new Model3[((System.Collections.ObjectModel.Collection<Model3>)this.GetModelSource().Models).Count];
      Parallel.For(0, ((System.Collections.ObjectModel.Collection<Model3>)this.GetModelSource().Models).Count, (Action<int>) (i => models[i] = ((System.Collections.ObjectModel.Collection<Model3>)this.GetModelSource().Models)[i].GetTransformedModel(true, true)));
      this.GetValuesDictionary().Set<Model3[]>(StringLookup.StringTable.GetString(46652), models, null);
      // Load reads this object back under the same key and passes it to ApplyPrintSettings after
      // rebuilding settings from the printer.
      this.GetValuesDictionary().Set<ResinPrintSettingsToJson>(StringLookup.StringTable.GetString(46668), PrintSettingsEditor.ToResinPrintSettingsToJson(this.GetModelSource().Settings), null);
      // On load, the mere presence of this flag's key in the project values sets
      // SupportParamsUpdatedOutsidePrintSettings.
      if (this.GetModelSource().GetSupportState().SupportCompleted)
      {
        this.GetValuesDictionary().Set<List<Support2>>(StringLookup.StringTable.GetString(46698), this.GetModelSource().GetSupportData().Supports, null);
        this.GetValuesDictionary().Set<bool>(StringLookup.StringTable.GetString(46746), true, null);
      }
      if (this.GetModelSource().GetSupportState().AreManualParametersDefined())
      {
        this.GetValuesDictionary().Set<bool>(StringLookup.StringTable.GetString(46782), true, null);
        this.GetValuesDictionary().Set<List<HollowHole>>(StringLookup.StringTable.GetString(46812), this.GetModelSource().HollowHoles, null);
        this.GetValuesDictionary().Set<List<HeightArea>>(StringLookup.StringTable.GetString(46838), this.GetModelSource().HeightAreas, null);
      }
      // Layer data is only written when supports were force-generated and a ZCode exists;
      // otherwise the else branch stores empty arrays so the keys exist but Load skips them.
      if (this.GetModelSource().GetSupportState().AreForceGeneratedSupports() && this.GetModelSource().ZCode != null)
      {
        MemoryStream memoryStream1 = new MemoryStream();
        PrintLayer zcode = this.GetModelSource().ZCode;
        // The printer hook takes the layer by ref and may replace it; with no resin printer the
        // null-conditional skips it and the layer is saved as is.
        this.GetModelSource().GetResinPrinter()?.PrepareZCodeForSave(ref zcode);
        zcode.ApplyNewConfiguration(this.GetModelSource().Configuration);
        zcode.Save((Stream) memoryStream1);
        this.GetValuesDictionary().Set<byte[]>(StringLookup.StringTable.GetString(32420), memoryStream1.ToArray(), null);
        // When the original layer is the same object as ZCode, its key is not written, and Load
        // then shares ZCode as the original; with no original at all, ZCode's own bytes are stored
        // as the original.
        if (this.GetModelSource().GetOriginalZCode() != null)
        {
          MemoryStream memoryStream2 = new MemoryStream();
          PrintLayer originalZcode = this.GetModelSource().GetOriginalZCode();
          this.GetModelSource().GetResinPrinter()?.PrepareZCodeForSave(ref originalZcode);
          originalZcode.Save((Stream) memoryStream2);
          if (!object.ReferenceEquals((object) this.GetModelSource().GetOriginalZCode(), (object) this.GetModelSource().ZCode))
            this.GetValuesDictionary().Set<byte[]>(StringLookup.StringTable.GetString(46864), memoryStream2.ToArray(), null);
        }
        else
          this.GetValuesDictionary().Set<byte[]>(StringLookup.StringTable.GetString(46864), memoryStream1.ToArray(), null);
        if (this.GetModelSource().ResinLayers != null)
        {
          this.GetValuesDictionary().Set<ResinLayer[]>(StringLookup.StringTable.GetString(46894), this.GetModelSource().ResinLayers, null);
          this.GetValuesDictionary().Set<double>(StringLookup.StringTable.GetString(46920), this.GetModelSource().ResinRemovedEmptyLayersHeight, null);
          this.GetValuesDictionary().Set<List<int>>(StringLookup.StringTable.GetString(46982), this.GetModelSource().GetResinPrinter()?.SmallDropsSpotsZ(), null);
          // This compares array references, so the original layers are only stored when they are a
          // different array; the ?? fallback stores ResinLayers when no original exists.
          if (this.GetModelSource().OriginalResinLayers != this.GetModelSource().ResinLayers)
            this.GetValuesDictionary().Set<ResinLayer[]>(StringLookup.StringTable.GetString(47008), this.GetModelSource().OriginalResinLayers ?? this.GetModelSource().ResinLayers, null);
          this.GetValuesDictionary().Set<List<ExclusionZone>>(StringLookup.StringTable.GetString(47050), this.GetModelSource().GetSupportData().ExclusionZones, null);
        }
        this.GetValuesDictionary().Set<Point3[]>(StringLookup.StringTable.GetString(47082), this.GetModelSource().ReplicateMoveVectors, null);
      }
      else
      {
        this.GetValuesDictionary().Set<byte[]>(StringLookup.StringTable.GetString(32420), new byte[0], null);
        this.GetValuesDictionary().Set<byte[]>(StringLookup.StringTable.GetString(46864), new byte[0], null);
      }
      // A null transformation is stored as an empty array, which Load treats as absent.
      this.GetValuesDictionary().Set<byte[]>(StringLookup.StringTable.GetString(47126), this.GetModelSource().GetTransformationFromEditWindow() ?? new byte[0], null);
      // base.Save runs only after every key is set, since it persists the dictionary as it stands.
      base.Save();
      // When the save was cancelled, the file written at Path is deleted so a cancelled save
      // leaves no file there.
      if ((object) this.GetValuesDictionary().GetCancellationToken() != null && this.GetValuesDictionary().GetCancellationToken().IsCancellationRequested && System.IO.File.Exists(this.Path))
        System.IO.File.Delete(this.Path);
    }

    public override void Load()
    {
      // base.Load fills the dictionary and AddMissingParameters completes it before any key is
      // read below.
      base.Load();
      this.GetModelSource().AddMissingParameters(this.GetValuesDictionary());
      string str = this.GetValuesDictionary().Get<string>(StringLookup.StringTable.GetString(47154), null);
      // A missing version string stops the load with an IOException recorded as the dictionary's
      // error.
      if (str == null)
      {
        this.GetValuesDictionary().SetError(new IOException(StringLookup.StringTable.GetString(47186)));
      }
      else
      {
        // Both versions are turned into integers; when the running software's number is smaller
        // than the file's, the file is refused with a NotSupportedException carrying the file's
        // version.
        if (PrintSettings.SofwareVersionStringToInt(this.GetSoftwareVersion()) < PrintSettings.SofwareVersionStringToInt(str))
        {
          this.GetValuesDictionary().SetError(new NotSupportedException(str));
        }
        else
        {
          string id = this.GetValuesDictionary().Get<string>(StringLookup.StringTable.GetString(46588), null);
          try
          {
            // The printer is only looked up from the stored id when none is set; a
            // PrinterListException refreshes the printer definitions and ends the load without
            // setting an error.
            if (this.GetModelSource().Printer == null)
            {
              PrinterBase printerForPrintFile = MainAPI.GetPrinterForPrintFile(id);
              this.GetModelSource().Printer = printerForPrintFile;
            }
          }
          catch (PrinterListException)
          {
            this.GetModelSource().GetAllPrinterDefinitions(true);
            return;
          }
          if (this.GetModelSource().Printer == null)
            throw new Exception();
          // Settings start from the printer's defaults so that saved values below overlay a
          // complete set.
          this.GetModelSource().Settings = this.GetModelSource().Printer.ToPrintSettings();
          PrintSettingsEditor printSettings = new PrintSettingsEditor(this.GetModelSource().Settings, this.GetModelSource().GetProgramData().AppDataPath);
          ResinPrintSettingsToJson printSettingsToApply = this.GetValuesDictionary().Get<ResinPrintSettingsToJson>(StringLookup.StringTable.GetString(46668), null);
          if (printSettingsToApply != null)
          {
            // The stored material group is replaced by the one the current settings map the saved
            // profile to; if Settings is null this yields null.
            string groupForMaterial = this.GetModelSource().Settings?.GetMaterialGroupForMaterial(printSettingsToApply.PrintingProfile);
            if (printSettingsToApply.MaterialGroup != groupForMaterial)
              printSettingsToApply.MaterialGroup = groupForMaterial;
            printSettings.ApplyPrintSettings(printSettingsToApply);
          }
          if (this.GetModelSource().Settings != null)
          {
            if (this.GetModelSource().GetProjectValues().ContainsKey(StringLookup.StringTable.GetString(46746)))
              this.GetModelSource().Settings.SupportParamsUpdatedOutsidePrintSettings = true;
            // The configured printer with the stored id is preferred, otherwise the printer from
            // ToPrintSettings is kept.
            this.GetModelSource().Settings.Printer = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements.FirstOrDefault<IPrinter>((Func<IPrinter, bool>) (p => p.Id == id)) ?? this.GetModelSource().Settings.Printer;
            if (this.GetModelSource().Settings.IsAdvanced == IsAdvanced.No)
              this.GetModelSource().Settings.ResetAdvancedParams(true, false);
            // Material groups matching either of the two looked-up ids get their external material
            // settings reset.
            if (new string[2]
            {
              StringLookup.StringTable.GetString(450),
              StringLookup.StringTable.GetString(21722)
            }.Contains<string>(this.GetModelSource().Settings.MaterialGroup.Id))
              this.GetModelSource().Settings.ResetExternalMaterialSettings();
            // A support density below 1.0, such as 0.5, is replaced by the configuration's infill
            // increment.
            if ((double) this.GetModelSource().Settings.SupportDensity < 1.0)
              this.GetModelSource().Settings.SupportDensity = this.GetModelSource().Settings.Configuration.SB_InfillIncrement;
            // Non-advanced projects have material, first layer, raft and, with automatic support,
            // support parameters reset to defaults.
            if (this.GetModelSource().Settings.IsAdvanced == IsAdvanced.No)
            {
              this.GetModelSource().Settings.ResetExternalMaterialSettings();
              this.GetModelSource().Settings.ResetFirstLayerParams();
              this.GetModelSource().Settings.ResetRaftParams(true);
              if (this.GetModelSource().Settings.AutomaticSupport)
                this.GetModelSource().Settings.ResetSupportParams(true);
            }
            // Layer data is ignored for classic printers, and a zero-length buffer from Save's
            // else branch is skipped by the length check.
            if (this.GetValuesDictionary().ContainsKey(StringLookup.StringTable.GetString(32420)) && !this.GetModelSource().Printer.IsClassic)
            {
              byte[] buffer = this.GetValuesDictionary().Get<byte[]>(StringLookup.StringTable.GetString(32420), null);
              if (buffer != null && buffer.Length != 0 && this.GetModelSource().Settings != null)
              {
                // Both layers are created fresh; the config is prepared after reading ZCode, and
                // the original is read from its own key or, when that key is absent, shares the
                // ZCode object.
                this.GetModelSource().ZCode = new PrintLayer((IProgressNotifier) null);
                this.GetModelSource().SetOriginalZCode(new PrintLayer((IProgressNotifier) null));
                this.GetModelSource().ZCode.Read((Stream) new MemoryStream(buffer), this.GetModelSource().GetProgramData().GetRendererSupported(), this.GetModelSource().Settings);
                this.GetModelSource().Settings.LoadAndPrepareConfig();
                if (this.GetValuesDictionary().ContainsKey(StringLookup.StringTable.GetString(46864)))
                  this.GetModelSource().GetOriginalZCode().Read((Stream) new MemoryStream(this.GetValuesDictionary().Get<byte[]>(StringLookup.StringTable.GetString(46864), (byte[]) null)), this.GetModelSource().GetProgramData().GetRendererSupported(), this.GetModelSource().Settings);
                else
                  this.GetModelSource().SetOriginalZCode(this.GetModelSource().ZCode);
              }
            }
          }
          // An absent or empty transformation buffer ends the load here without touching the edit
          // window.
          byte[] buffer1 = this.GetValuesDictionary().Get<byte[]>(StringLookup.StringTable.GetString(47126), null);
          if (buffer1 == null || buffer1.Length == 0)
            return;
          this.GetModelSource().SetTransformationForEditWindow(buffer1);
        }
      }
    }

    public override DefaultProfileToJson GetDefaultProfile()
    {
      // The dictionary is reloaded here, and the profile is returned only when Path contains the
      // entry assembly's directory as a substring; otherwise null.
      base.Load();
      return !this.Path.Contains(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location)) ? (DefaultProfileToJson) null : this.GetValuesDictionary().Get<DefaultProfileToJson>(StringLookup.StringTable.GetString(47242), null);
    }
  }
}
