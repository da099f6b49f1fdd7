/*
 * Exposes the project scene's printer choice to a web front end. GetPrinters returns a JSON list
 * of printer profiles for display. SetPrinter applies a chosen profile to the shared TabState and
 * tells the scene controller how support should be set up. Because both read and write TabState,
 * the printer that SetPrinter stores decides which entry GetPrinters marks selected and which
 * family of printers it lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using PrinterCatalog;
using Printing.Models;
using WebBridge;
using Melvidor.Printers.Enums;
using Melvidor.Shared.Models.Scene;
using Melvidor.Shared;

namespace Melvidor.Shared.Abstracts.View.Services.Project;

public abstract class BaseProjectSceneService : BaseService
{
	protected readonly ProfileSourceBase PrinterList;

	protected BaseProjectSceneService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider)
		: base(jsProxyAsync, serviceProvider)
	{
		PrinterList = serviceProvider.GetRequiredService<ProfileSourceBase>();
	}

	public object IsBusy()
	{
		return TabState.IsBusy();
	}

	public object GetPrinters()
	{
		JsProxyAsync.ExecuteDelayedScripts();
		List<PrinterBase> second = PrinterList.ListProfiles();
		// With no printer chosen yet, the first profile becomes the default; First throws if the
		// profile list is empty.
		PrinterBase defaultPrinter = TabState.Printer ?? second.First();
		// Lists only printers in the default's family: only custom printers if it is custom,
		// otherwise only non-custom ones.
		second = ((!defaultPrinter.IsCustomPrinter()) ? second.Where((PrinterBase p) => !p.IsCustomPrinter()).ToList() : second.Where((PrinterBase p) => p.IsCustomPrinter()).ToList());
		return JsonConvert.SerializeObject((from printer in second
			select new ScenePrinter
			{
				Id = printer.Id.ToString(),
				CompanyName = printer.Company,
				ModelName = printer.Model,
				PrinterModel = printer.GetPrinterModel(),
				WorkingArea = printer.FormatVolume() + " " + Translate("shared_set_tab_working_area"),
				IsSelected = defaultPrinter.Id == printer.Id,
				PlatformSize = printer.BuildPlatform(),
				ZCodeType = (printer.IsResin ? printer.ResinFormat().ToString() : printer.ZCodeType.ToString()),
				IsResin = printer.IsResin,
				IsCustomPrinter = printer.IsCustomPrinter(),
				SupportTabEnabled = printer.IsSingleExtruder
			}).OrderBy((ScenePrinter p) => p.ModelName).ToList());
	}

	public void SetPrinter(string id)
	{
		// Captured before the profile and settings are replaced so the earlier automatic support
		// choice can carry over; with no prior settings it falls back to true.
		bool hadPrinter = TabState.Printer != null && TabState.Settings != null;
		bool previousAutomaticSupport = TabState.Settings?.AutomaticSupport ?? true;
		TabState.Printer = PrinterList.FindProfileByName(id ?? ApplicationState.GetDialogService().ExtractSlices(PrinterList).First());
		TabState.Settings = TabState.Printer.CurrentSettings();
		TabState.SetPossibleAlternativeExtruders(null);
		if (TabState.Printer is PrinterCapabilities.ISwitchable dualExtruderPrinter)
		{
			dualExtruderPrinter.SetEnabled(TabState.Settings.SolubleSupportEnabled());
		}
		// The earlier choice is restored only when a printer was already set and the new model is
		// not M300Dual; otherwise the new profile's own setting stands.
		if (!new PrinterModel[1] { PrinterModel.M300Dual }.Contains(TabState.Printer.GetPrinterModel()) && hadPrinter)
		{
			TabState.Settings.AutomaticSupport = previousAutomaticSupport;
		}
		// Resin printers always end with automatic support off, overriding any restored value.
		if (TabState.Printer.IsResin)
		{
			TabState.Settings.AutomaticSupport = false;
		}
		// Runs last so the front end receives the final support state after all overrides.
		JsProxyAsync.InvokeAngularJs("ProjectSceneController", "initializeSupportTypeAfterPrinterChange", TabState.Settings.Infill.ToInt() == 5, TabState.Settings.AutomaticSupport);
	}
}
