/*
 * The job EndurealPrinter picks when the waste tower is enabled; it adds nothing to
 * PrinterWithWasteTower.
 */
using Devices.Controls;
using WasteTower;
using Melvidor.Configuration;

namespace WasteTowerJobs
{
    public class WasteTowerPrintJob : PrinterWithWasteTower
    {
        public WasteTowerPrintJob(IDeviceControls controls, Configuration conf) : base(controls, conf)
        {
        }
    }
}
