/*
 * Settings generator for the M200+ that passes controls and configuration to its base and reports
 * itself disabled through IsEnabled.
 */
using App.PrinterSetup;
using SettingGeneration;
using Melvidor.Configuration;
using Devices.Controls;

namespace App.PrinterSetup
{
    public class M200PlusSetupSettings : SettingsGenerator
    {
        public override bool IsEnabled() { return false; }
        public M200PlusSetupSettings(IDeviceControls controls, Melvidor.Configuration.Configuration configuration) : base(controls, configuration) { }
    }
}
