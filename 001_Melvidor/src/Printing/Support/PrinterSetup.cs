/*
 * Extends ExtruderPlanner, always reporting no preview support and passing its layer and
 * configuration unchanged to the base constructor.
 */
using Core;
using Hosting;

namespace Printing.Support
{
    public class PrinterSetup : ExtruderPlanner
    {
        public override bool SupportsPreview() { return false; }

        public PrinterSetup(LayerBase layer, Melvidor.Configuration.Configuration configuration)
            : base(layer, configuration)
        {
        }
    }
}
