/*
 * Loads a saved print file into the current tab for preview, running as a background DoWork
 * handler whose argument array carries the file path first. The extension picks the reader:
 * .zresin goes through ZipFileStorage, .zres and .zrespp go through BinaryZipFileStorage, and any
 * other file is read as a binary ZCode whose header byte selects the printer variant and whose
 * header values are copied into TabState.Settings. After a successful load, legacy version
 * adjustments are applied, the printer details are sent to the page as _SettingsLoaded_, and the
 * file is recorded in RecentFiles. Failures become a progress reset plus either an
 * unsupported-printer event or a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using App.Resin.Printing;
using BinaryZipStorage;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Pipelines.Chains;
using PrinterCatalog;
using PrinterModelMapping;
using StringResources;
using Validation.Models;
using WebBridge;
using Melvidor.Configuration;
using Melvidor.Printers.Enums;
using Melvidor.Shared.Abstracts.View.Services.Project;
using Melvidor.Shared.Implementations.Models;
using Melvidor.Shared.Models.Scene;
using Melvidor.Threading.Enums;
using ZCodeExport;
using ZipStorage;

namespace Melvidor.View.Services.Project
{
    public class ProjectPreviewService : BaseProjectPreviewService
    {
        /// <summary>
        /// Resolved once in the constructor, it lets LoadZCode decide whether the path's extension
        /// is a legacy format that needs bed values copied into the header.
        /// </summary>
        protected readonly IResinFileFormats FileExtensionService;

        /// <summary>
        /// Looked up once so that every progress report during a load shares the same label.
        /// </summary>
        private readonly string readingFileLabel;

        public ProjectPreviewService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
            readingFileLabel = StringTable.GetMessage(75740);
            
            FileExtensionService = serviceProvider.GetRequiredService<IResinFileFormats>();
        }

        protected override void LoadZCode(object sender, DoWorkEventArgs dw)
        {
            // Only the first element of the argument array is used; a non-string value leaves path
            // null, and File.OpenRead then throws into the outer catch.
            var path = ((object[])dw.Argument)[0] as string;
            ReportProgress(readingFileLabel, 0, "", "", "", "");
            // The outer try covers opening the stream, while everything after opening is handled
            // by the inner catches, so this outer handler mainly sees failures such as a missing
            // or unreadable file.
            try
            {
                using (var fs = File.OpenRead(path))
                {
                    try
                    {
                        var extension = Path.GetExtension(path);
                        if (extension == ".zresin")
                        {
                            var zCode = new PrintFile(null);
                            // A fresh PrintFile is created, given the archive's BinaryZCodeFile
                            // token source and stored on TabState before loading, and its progress
                            // events are forwarded to ReportProgress under the reading label.
                            zCode.SetCancellationSource(TabState.GetArchive().GetTokenSource(SolviTecTasks.BinaryZCodeFile));
                            TabState.ZCode = zCode;
                            TabState.ZCode.AddProgressChanged((sender2, args) => ReportProgress(readingFileLabel, args.ProgressPercentage, StringTable.GetMessage(62270), StringTable.GetMessage(76120), "", ""));
                            ZCodeWriterExtensions.LoadZCode(new ZipFileStorage(), TabState, ServiceProvider, fs, "");
                            // A file that is already sliced stops here:
                            // setGettingPrinterSettings(true) is invoked on the page, material
                            // settings are hidden, and the method returns before the
                            // _SettingsLoaded_ event and the recent-file entry at the end.
                            if (TabState.GetIsSliced())
                            {
                                JsProxyAsync.InvokeAngularJs("printerSettingsCtrl", "setGettingPrinterSettings", new object[] { true });
                                TabState.AreMaterialSettingsVisible = false;
                                ReportProgress(string.Empty, -1, "", "", "", "");
                                return;
                            }
                        }
                        else if (extension == ".zres" || extension == ".zrespp")
                        {
                            var zCode = new PrintFile(null);
                            zCode.SetCancellationSource(TabState.GetArchive().GetTokenSource(SolviTecTasks.BinaryZCodeFile));
                            TabState.ZCode = zCode;
                            TabState.ZCode.AddProgressChanged((sender2, args) => ReportProgress(readingFileLabel, args.ProgressPercentage, StringTable.GetMessage(62270), StringTable.GetMessage(76120), "", ""));
                            // Follows the same sequence as the .zresin branch, but reads through
                            // BinaryZipFileStorage and passes the path on instead of an empty
                            // string.
                            ZCodeWriterExtensions.LoadZCode(new BinaryZipFileStorage(), TabState, ServiceProvider, fs, path);
                            if (TabState.GetIsSliced())
                            {
                                JsProxyAsync.InvokeAngularJs("printerSettingsCtrl", "setGettingPrinterSettings", new object[] { true });
                                TabState.AreMaterialSettingsVisible = false;
                                ReportProgress(string.Empty, -1, "", "", "", "");
                                return;
                            }
                        }
                        else
                        {
                            // Reads the single byte at offset 61 as the HardwareVersion, then
                            // rewinds the stream so that ZCode.Read below starts from the
                            // beginning.
                            var hardwareVersion = new byte[1];
                            fs.Position = 61;
                            fs.Read(hardwareVersion, 0, 1);
                            fs.Position = 0;

                            // printer
                            if (ServiceProvider.GetRequiredService<ProfileSourceBase>().HasVariant((HardwareVersion)hardwareVersion[0]) == false)
                            {
                                // An unknown hardware byte ends the load quietly, with the same
                                // page call and progress reset as a sliced file and no error
                                // shown.
                                JsProxyAsync.InvokeAngularJs("printerSettingsCtrl", "setGettingPrinterSettings", new object[] { true });
                                TabState.AreMaterialSettingsVisible = false;
                                ReportProgress(string.Empty, -1, "", "", "", "");
                                return;
                            }

                            // The found variant is cast to PrinterBase, and its current settings
                            // become the tab's settings, which the header values below then
                            // overwrite field by field.
                            TabState.Printer = (Printing.Models.PrinterBase)ServiceProvider.GetRequiredService<ProfileSourceBase>().FindVariant((HardwareVersion)hardwareVersion[0]);
                            TabState.Settings = TabState.Printer.CurrentSettings();

                            // zcode
                            var zCode = new PrintFile(null);
                            zCode.SetCancellationSource(TabState.GetArchive().GetTokenSource(SolviTecTasks.BinaryZCodeFile));
                            TabState.ZCode = zCode;
                            TabState.ZCode.AddProgressChanged((sender2, args) => ReportProgress(readingFileLabel, args.ProgressPercentage, StringTable.GetMessage(62270), StringTable.GetMessage(76120), "", ""));
                            TabState.ZCode.Read(fs, TabState.GetAppEnvironment().IsDatabaseAccessible(), null);
                            // Throws when the file's version converts to a larger number than
                            // GetSoftwareVersion(). The version string becomes the message of the
                            // unsupported-printer event.
                            if (PrintSettings.SofwareVersionStringToInt(TabState.GetAppEnvironment().GetSoftwareVersion()) < PrintSettings.SofwareVersionStringToInt(TabState.ZCode.Header.SoftwareVersion))
                            {
                                throw new NotSupportedException(TabState.ZCode.Header.SoftwareVersion);
                            }

                            if (TabState.ZCode.Header.GetFilamentType() == 100)
                            {
                                TabState.Settings.AutomaticSupport = false;
                            }

                            TabState.Settings.MaterialGroup = SetMaterialGroup(TabState.ZCode.Header.PrintingProfile);

                            // Each option is matched to the header by Id. An unmatched
                            // PrintingProfile, NozzleDiameter, LayerThickness or Quality becomes
                            // null, while Infill falls back to the first entry and throws if
                            // Infills is empty.
                            TabState.Settings.PrintingProfile = TabState.Settings.PrintingProfiles.FirstOrDefault((pp) => pp.Id == TabState.ZCode.Header.PrintingProfile.Id);
                            TabState.Settings.NozzleDiameter = TabState.Settings.NozzleDiameters.FirstOrDefault((nd) => nd.Id == TabState.ZCode.Header.NozzleDiameter.Id);
                            TabState.Settings.LayerThickness = TabState.Settings.LayerThicknesses.FirstOrDefault((lt) => lt.Id == TabState.ZCode.Header.LayerThickness.Id);
                            TabState.Settings.Quality = TabState.Settings.Qualities.FirstOrDefault((q) => q.Id == TabState.ZCode.Header.Quality.Id);
                            TabState.Settings.Infill = TabState.Settings.Infills.FirstOrDefault((i) => i.Id == TabState.ZCode.Header.Infill.Id) ?? TabState.Settings.Infills.First();
                            TabState.Settings.RaftLayers = TabState.ZCode.Header.GetRaftHeight();
                        }
                    }
                    catch (NotSupportedException e)
                    {
                        // This handler is listed before the general one so that a version mismatch
                        // gets its own event rather than the import-error message box.
                        ReportProgress(string.Empty, -1, "", "", "", "");
                        JsProxyAsync.FireEvent("_PrinterNotSuportedException_", JsonConvert.SerializeObject(new
                        {
                            ErrorMessage = e.Message,
                            PrinterNotSupported = true
                        }));
                        return;
                    }
                    catch (Exception)
                    {
                        // Any other failure after the stream opened, such as an empty Infills
                        // list, ends in the ImportZCodeError box instead.
                        ReportProgress(string.Empty, -1, "", "", "", "");
                        ShowMessageBox((int)MessageBoxType.ImportZCodeError, null, StringTable.GetMessage(75776), false, "projectPreviewCtrl:LoadProjectPreview");
                        return;
                    }

                }
            }
            catch (Exception)
            {
                ReportProgress(string.Empty, -1, "", "", "", "");
                // The open-failure box carries one button built from string-table entries, with a
                // StartFunction attached that names a service and a function.
                ShowMessageBox((int)MessageBoxType.OpenFileError, null, "", false, new List<object>() { new { MessageBoxButtonText = Translate(StringTable.GetMessage(58496)), MessageBoxButtonValue = StringTable.GetMessage(58496), StartFunction = new StartFunction() { ServiceName = StringTable.GetMessage(63542), ServiceFunction = StringTable.GetMessage(75832) } } });
                return;
            }
            // Keeps whatever Settings the load produced and falls back to the printer's current
            // settings only when none were set.
            TabState.Settings = TabState.Settings ?? TabState.Printer.CurrentSettings();

            // Runs after Settings is known to be non-null, because the v3.2.0 check reads
            // Settings.PrintingProfile.
            SupportLegacyZCodex();

            // ZCodeType is the resin format for resin printers and the printer's ZCodeType
            // otherwise, and WorkingArea joins the formatted volume with a translated string-table
            // suffix.
            var printerData = new ScenePrinter
            {
                Id = TabState.Printer.Id.ToString(),
                CompanyName = TabState.Printer.Company,
                ModelName = TabState.Printer.Model,
                PrinterModel = TabState.Printer.GetPrinterModel(),
                WorkingArea = TabState.Printer.FormatVolume() + StringTable.GetMessage(14766) + Translate(StringTable.GetMessage(67922)),
                IsSelected = true,
                PlatformSize = TabState.Printer.BuildPlatform(),
                ZCodeType = TabState.Printer.IsResin ? TabState.Printer.ResinFormat().ToString() : TabState.Printer.ZCodeType.ToString(),
                IsResin = TabState.Printer.IsResin,
                IsCustomPrinter = TabState.Printer.IsCustomPrinter(),
                SupportTabEnabled = TabState.Printer.IsSingleExtruder
            };
            // For legacy extensions, the header's bed width, depth, height and feed rate are
            // overwritten from PrinterKind(), whose Left, Top, Right and Bottom supply those four
            // values in that order.
            if (FileExtensionService.LegacyFormatNames().Contains(Path.GetExtension(path)))
            {
                TabState.ZCode.Header.SetBedWidth(TabState.Printer.PrinterKind().Left);
                TabState.ZCode.Header.SetBedDepth(TabState.Printer.PrinterKind().Top);
                TabState.ZCode.Header.SetBedHeight(TabState.Printer.PrinterKind().Right);
                TabState.ZCode.Header.SetFeedRate(TabState.Printer.PrinterKind().Bottom);
            }

            JsProxyAsync.FireEvent("_SettingsLoaded_", JsonConvert.SerializeObject(printerData));
            ReportProgress(string.Empty, -1, "", "", "", "");
            
            // The recent-files entry pairs the path with the printer model and the profile name; a
            // null PrintingProfile leaves only the model followed by the separator.
            var printingProfileName = TabState.Settings.PrintingProfile?.Name;
            var comparableNozzleInfo = TabState.Printer.Model + StringTable.GetMessage(14766) + printingProfileName;
            RecentFiles.AddFileToList(path, comparableNozzleInfo);
            JsProxyAsync.InvokeAngularJs(StringTable.GetMessage(954), "manageProject:setRecentFiles", Array.Empty<object>());
        }
        public override void ShowPreviewMessageBox()
        {
            // Builds a confirm box whose text is two translated entries joined by a colon and
            // newline, plus one button whose StartFunction comes from string-table entries.
            ShowMessageBox((int)MessageBoxType.Confirm, null, Translate(StringTable.GetMessage(75978)) + ":\n" + Translate(StringTable.GetMessage(76030)) + StringTable.GetMessage(20944), false, new List<object>() { new { MessageBoxButtonText = Translate(StringTable.GetMessage(76074)), StartFunction = new StartFunction() { ServiceName = StringTable.GetMessage(60116), ServiceFunction = StringTable.GetMessage(76094) } } });
        }
        private void SupportLegacyZCodex()
        {
            // The header's version string is converted once and compared against two thresholds;
            // the checks are independent, so a file below both thresholds gets both adjustments.
            var softwareVersion = PrintSettings.SofwareVersionStringToInt(TabState.ZCode.Header.SoftwareVersion);
            if (softwareVersion < PrintSettings.SofwareVersionStringToInt("v2.4.0"))
            {
                // Files older than v2.4.0 get a raft height of 100 unless the printer maps to
                // M300Dual. A null Printer makes this expression null, which differs from
                // M300Dual, so the raft height is still set.
                if (TabState.Printer?.HardwareVersion.ToPrinterModel() != Melvidor.Printers.Enums.PrinterModel.M300Dual)
                    TabState.ZCode.Header.SetRaftHeight(100);
            }
            if (softwareVersion < PrintSettings.SofwareVersionStringToInt("v3.2.0"))
            {
                // Before v3.2.0, a dual printing profile on an M300Dual printer has the report's
                // Bridges cleared to null.
                if (TabState.Settings.PrintingProfile?.IsDual == true && TabState.Printer.GetPrinterModel() == Melvidor.Printers.Enums.PrinterModel.M300Dual)
                    TabState.GetReportJson().Bridges = null;
            }
        }
    }
}
