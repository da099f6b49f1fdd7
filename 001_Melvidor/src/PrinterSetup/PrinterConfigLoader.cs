/*
 * Registers eight printers in the shared configuration singleton, each one filled with profiles by
 * a different factory class. Load builds each printer from a single string-table message, which it
 * passes as both of the first two constructor arguments. It hands the printer to its factory and
 * only then appends it to the configuration's Elements, reusing one local variable throughout. The
 * first four printers are flagged IsLoadedFromXml and the last four are not.
 */
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;
using ZConfiguration = Melvidor.Configuration.Implementations.Configurations.Configuration;
using StringTable = StringResources.StringTable;


namespace PrinterSetup
{
    public class PrinterConfigLoader : Loading.Contracts.ILoader
    {
        public void Load(Loading.Data.PrintSettings3 settings)
        {
            var m_config = ZConfiguration.Instance;
            // Each block reassigns this variable, so after the next printer is built the earlier
            // ones are reachable only through Elements.
            IPrinter printer;

            printer = new Printer(StringTable.GetMessage(25076), StringTable.GetMessage(25076), false);
            // From the fifth printer on, this flag is not set here, so those printers keep
            // whatever value Printer gives them.
            printer.IsLoadedFromXml = true;
            PrintProfiles6.ProfileFactory.BuildProfiles(printer);
            // The printer is added after its factory has filled it, so the configuration receives
            // it with its profiles already attached.
            m_config.Elements.Add(printer);
            
            printer = new Printer(StringTable.GetMessage(25096), StringTable.GetMessage(25096), false);
            printer.IsLoadedFromXml = true;
            PrintProfiles2.PrintProfileFactory.SeedPrinterProfiles(printer);
            m_config.Elements.Add(printer);

            printer = new Printer(StringTable.GetMessage(27358), StringTable.GetMessage(27358), false);
            printer.IsLoadedFromXml = true;
            PrintProfiles5.ProfileFactory.AddDefaultProfiles(printer);
            m_config.Elements.Add(printer);

            printer = new Printer(StringTable.GetMessage(27378), StringTable.GetMessage(27378), false);
            printer.IsLoadedFromXml = true;
            PrintProfiles3.ProfileFactory.PopulatePrinterProfiles(printer);
            m_config.Elements.Add(printer);

            printer = new Printer(StringTable.GetMessage(27398), StringTable.GetMessage(27398), false);
            ActiveceraMResinProfiles.ResinProfileLoader.PopulatePrinterProfiles(printer);
            m_config.Elements.Add(printer);

            printer = new Printer(StringTable.GetMessage(27424), StringTable.GetMessage(27424), false);
            ProfileCatalog.PopulatePrinterProfiles(printer);
            m_config.Elements.Add(printer);

            printer = new Printer(StringTable.GetMessage(27450), StringTable.GetMessage(27450), false);
            ResinProfiles.ResinProfileFactory.AddDefaultProfiles(printer);
            m_config.Elements.Add(printer);

            printer = new Printer(StringTable.GetMessage(27472), StringTable.GetMessage(27472), false);
            ResinPrintProfiles.PrinterProfileSeeder.PopulatePrintingProfiles(printer);
            m_config.Elements.Add(printer);
        }
    }
}
