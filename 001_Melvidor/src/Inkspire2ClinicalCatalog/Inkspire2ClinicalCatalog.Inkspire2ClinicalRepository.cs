/*
 * Serves a catalog holding only the clinical Inkspire2 printer, which is built new from the
 * factory on every listing or lookup.
 */
using PrinterCatalog;
using PrinterErrors;
using Printing.Models;
using StringResources;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Printers.Enums;

namespace Inkspire2ClinicalCatalog
{
    public sealed class Inkspire2ClinicalRepository : ProfileSourceBase
    {
        public Inkspire2ClinicalRepository(PrinterFactories.IPrinterFactory factory)
            : base(factory)
        {
            // The base class is seeded with the same one-printer list that ListProfiles returns.
            SetPrinterProfiles(ListProfiles());
        }

        public override List<PrinterBase> ListProfiles()
        {
            return new List<PrinterBase>
            {
                Registry.CreateFromPrinterModel(PrinterModel.Inkspire2Clinical)
            };
        }

        public override PrinterBase FindProfileByName(string id)
        {
            // Only the exact string-table id matches; any other id throws ModelNotFoundException.
            if (id == StringTable.GetMessage(43844))
            {
                return Registry.CreateFromPrinterModel(PrinterModel.Inkspire2Clinical);
            }

            throw new ModelNotFoundException();
        }

        public override PrinterBase FindProfileById(string model)
        {
            // Matches on the Model display string and returns null when it differs.
            return ListProfiles().FirstOrDefault(p => p.Model == model);
        }
    }
}
