using Loading.Contracts;
using Loading.Data;
using Melvidor.Classic.Configuration.Implementations.Configurations;
using Melvidor.Classic.Configuration.Interfaces.Configurations;

namespace ClassicPrinterSetup
{
    /// <summary>
    /// Builds the Classic catalog that the Classic settings read, and through them the slicing
    /// engine. Each printer is keyed by what its Classic settings' GetRegKey returns, because
    /// RefreshConfiguration looks the printer up by that key.
    /// </summary>
    public class PrintingProfileLoader : ILoader
    {
        public void Load(PrintSettings3 settings)
        {
            var classic_configuration = Melvidor.Classic.Configuration.Implementations.Configurations.Configuration.Instance;

            IPrinter m200 = new Printer(@"Software\Melvidor\SOLVITEC_v2_M200_Deprecated_2.9.0.1", @"Software\Melvidor\SOLVITEC_v2_M200_Deprecated_2.9.0.1", false);
            PrintProfiles2.ProfileFactory.Load(m200);
            classic_configuration.Elements.Add(m200);

            IPrinter m300 = new Printer(@"Software\Melvidor\SOLVITEC_v2_M300_Deprecated_2.9.0.1", @"Software\Melvidor\SOLVITEC_v2_M300_Deprecated_2.9.0.1", false);
            // Both printers take the Classic profile data, the only Classic data in the tree.
            PrintProfiles2.ProfileFactory.Load(m300);
            classic_configuration.Elements.Add(m300);
        }
    }
}
