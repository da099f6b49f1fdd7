/*
 * Registers two printers in the shared legacy configuration singleton. Each printer is seeded with
 * its default profiles before it is added to Elements, so it goes in already populated. The M200
 * Plus is added first, then the M300 Plus.
 */
using Loading.Contracts;
using Loading.Data;
using Melvidor.Configuration.Legacy;

namespace LegacyPrinterSetup
{
    public class DefaultPrinterLoader : ILoader
    {
        public void Load(PrintSettings3 settings)
        {
            var legacy_configuration = Melvidor.Configuration.Legacy.Configuration.Instance;

            // The same name constant is passed as both of the first two constructor arguments.
            IPrinter new_m200_plus = new Printer(Consts.M200PlusName, Consts.M200PlusName, false);
            M200PlusProfiles.ProfileSeeder.AddDefaultProfiles(new_m200_plus);
            legacy_configuration.Elements.Add(new_m200_plus);

            IPrinter new_m300_plus = new Printer(Consts.M300PlusName, Consts.M300PlusName, false);
            PrintProfiles.PrintProfileSeeder.PopulatePrinter(new_m300_plus);
            legacy_configuration.Elements.Add(new_m300_plus);
        }
    }
}
