/*
 * Adds nothing to M200PlusSetupSettings. M300PlusPrinter returns it from CreateSettingsGenerator,
 * passing both arguments straight to the base.
 */
using App.PrinterSetup;
using Devices.Controls;

namespace PrinterSettingsContexts
{
	public class PrinterSettingsContext : M200PlusSetupSettings
	{
		public PrinterSettingsContext(IDeviceControls deviceControls, Melvidor.Configuration.Configuration configuration) : base(deviceControls, configuration)
		{
		}
	}
}
