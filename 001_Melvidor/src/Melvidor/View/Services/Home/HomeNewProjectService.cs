/*
 * Serves the home screen's printer choices. It builds the script call that opens the new-project
 * form for a chosen printer profile, and it adds or removes custom profiles in PrinterList, after
 * which every open tab is told to run resetPrinterList() so its list reloads.
 */
using System;
using System.Linq;
using StringResources;
using WebBridge;
using Melvidor.Printers.Enums;
using Melvidor.Shared.Abstracts.View.Services.Home;

namespace Melvidor.View.Services.Home
{
    public class HomeNewProjectService : BaseHomeNewProjectService
    {
        public HomeNewProjectService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider)
        {
        }
        public override string GetCurrentPrinter()
        {
            // DefaultPrinter holds a PrinterModel stored as an int, and any value other than None
            // takes priority over the fallback below.
            if (ApplicationState.AppSettings.DefaultPrinter != (int)PrinterModel.None)
            {
                return $"homeCtrl:openNewProjectForm({PrinterList.GetProfileForModel((PrinterModel)ApplicationState.AppSettings.DefaultPrinter).Id.ToString()})";
            }

            // Fallback order is the first name returned by ExtractSlices, looked up by name, and
            // otherwise the M200Plus profile.
            var installedPrinter = ApplicationState.GetDialogService().ExtractSlices(PrinterList).FirstOrDefault();
            var printer = installedPrinter != null ? PrinterList.FindProfileByName(installedPrinter) : PrinterList.GetProfileForModel(PrinterModel.M200Plus);

            return $"homeCtrl:openNewProjectForm({printer.Id.ToString()})";
        }

        public void AddNewPrinter(string printerName, float printingVolumeX, float printingVolumeY, float printingVolumeZ, int resolutionX, int resolutionY, int fileFormat)
        {
            PrinterList.CreateProfile(Guid.NewGuid(), printerName, printingVolumeX, printingVolumeY, printingVolumeZ, resolutionX, resolutionY, (ResinFileFormat)fileFormat);
            JsProxyAsync.ExecuteScriptAllTab(StringTable.GetMessage(63542), "resetPrinterList();");
        }

        public bool AnyTabUsesThisPrinter(string id)
        {
            // Ids are compared as Guid strings, and windows with no value or no printer never
            // match.
            return ApplicationState.GetWindowsById().Any(x => x.Value?.Printer?.Id.ToString() == id);
        }

        public void RemoveCustomPrinter(string id)
        {
            // Guid.Parse throws on a malformed id before any profile or recent entry is removed.
            var printerId = Guid.Parse(id);
            PrinterList.RemoveProfile(printerId);
            ApplicationState.GetDialogService().RemoveRecent(id);
            JsProxyAsync.ExecuteScriptAllTab(StringTable.GetMessage(63542), "resetPrinterList();");
        }
    }
}
