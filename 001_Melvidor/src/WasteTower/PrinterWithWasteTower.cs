/*
 * Generator for setups with the waste tower on; it forwards controls and configuration to
 * SupportExtruderSelector unchanged.
 */
using Devices.Controls;
using ExtruderSelection;

namespace WasteTower
{
    public class PrinterWithWasteTower : SupportExtruderSelector
    {
        public PrinterWithWasteTower(IDeviceControls controls, Melvidor.Configuration.Configuration configuration)
            : base(controls, configuration)
        {
        }
    }
}
