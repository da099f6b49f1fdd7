/*
 * The job EndurealPrinter picks when the waste tower is off; it adds nothing to
 * PrinterWithoutWasteTower.
 */
using Devices.Controls;
using NoWasteTower;
using Melvidor.Configuration;

namespace StandardJobs
{
    public class StandardPrintJob : PrinterWithoutWasteTower
    {
        public StandardPrintJob(IDeviceControls controls, Configuration conf) : base(controls, conf)
        {
        }
    }
}
