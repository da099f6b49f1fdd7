/*
 * Generator for setups with the waste tower off; it passes controls and configuration unchanged to
 * M200PlusSetupSettings.
 */
using App.PrinterSetup;
using Devices.Controls;

namespace NoWasteTower
{
    public class PrinterWithoutWasteTower : M200PlusSetupSettings
    {
        public PrinterWithoutWasteTower(IDeviceControls controls, Melvidor.Configuration.Configuration configuration)
            : base(controls, configuration)
        {
        }
    }
}
