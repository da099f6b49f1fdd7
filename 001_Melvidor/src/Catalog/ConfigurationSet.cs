using System.Collections.Generic;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Catalog
{
    /// <summary>
    /// The printers' catalog as its readers see it: the root of the printer, profile, nozzle,
    /// layer, quality and infill tree.
    /// </summary>
    public interface ConfigurationSet : IConfigurationElement<IPrinter>
    {
    }
}
