/*
 * A settings generator that passes controls and configuration to its base unchanged and reports
 * false from IsEnabled.
 */
using Devices.Controls;
using SettingGeneration;
using Melvidor.Configuration;

namespace NoWasteTowerJobs
{
    public class NoWasteTowerPrintJob : SettingsGenerator
    {
        public NoWasteTowerPrintJob(IDeviceControls controls, Configuration configuration) : base(controls, configuration)
        {
        }

        public override bool IsEnabled() => false;
    }
}
