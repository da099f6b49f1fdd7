/*
 * Settings generator for the Inkspire 2 that reports itself disabled and passes its controls and
 * configuration unchanged to the base constructor.
 */
using Devices.Controls;
using SettingGeneration;

namespace Sessions
{
    public class Inkspire2Session : SettingsGenerator
    {
        public override bool IsEnabled()
        {
            return false;
        }

        public Inkspire2Session(IDeviceControls controls, Melvidor.Configuration.Configuration configuration) : base(controls, configuration)
        {
        }
    }
}
