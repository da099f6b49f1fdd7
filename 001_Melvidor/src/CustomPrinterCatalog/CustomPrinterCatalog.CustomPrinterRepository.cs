/*
 * Keeps a printer catalog made of two parts: fixed built-in printers handed to the base class, and
 * custom printers loaded through the serializer at construction. Built-ins are created by the
 * factory from a model enum, while custom printers are rebuilt from their stored string fields.
 * Creating or removing a custom printer first changes the in-memory list and then writes the whole
 * list back through the serializer.
 */
using App.Printers.Serialization;
using PrinterCatalog;
using PrinterErrors;
using Printing.Models;
using StringResources;
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Printers.Enums;
using Melvidor.Printers.Implementation;

namespace CustomPrinterCatalog
{
    public sealed class CustomPrinterRepository : ProfileSourceBase
    {
        /// <summary>
        /// The list of custom printers, which can change; each change is followed by a full
        /// Serialize call.
        /// </summary>
        private readonly List<PrinterBase> customPrinters;

        private readonly IPrinterSerializer serializer;

        private List<PrinterBase> CustomPrinters => customPrinters;

        public CustomPrinterRepository(PrinterFactories.IPrinterFactory factory, IPrinterSerializer printerSerializer)
            : base(factory)
        {
            // Must be assigned before LoadCustomPrinters runs, because loading reads through the
            // serializer.
            serializer = printerSerializer;
            SetPrinterProfiles(CreateBuiltInPrinters());
            customPrinters = LoadCustomPrinters();
        }

        private List<PrinterBase> CreateBuiltInPrinters()
        {
            return new List<PrinterBase>
            {
                Registry.CreateFromPrinterModel(PrinterModel.M200Plus),
                Registry.CreateFromPrinterModel(PrinterModel.M300Plus),
                Registry.CreateFromPrinterModel(PrinterModel.Endureal),
                Registry.CreateFromPrinterModel(PrinterModel.Inkspire2),
                Registry.CreateFromPrinterModel(PrinterModel.M300Dual)
            };
        }

        private List<PrinterBase> LoadCustomPrinters()
        {
            // There is no try block, so any exception from deserializing or from the factory's
            // string overload escapes the constructor.
            IEnumerable<PrinterBase> values =
                from printer in serializer.Deserialize().Printer
                select CreateFromCustomPrinter(printer);
            return values.ToList();
        }

        public override List<PrinterBase> ListProfiles()
        {
            return GetPrinterProfiles().Concat(CustomPrinters).ToList();
        }

        public override PrinterBase FindProfileByName(string id)
        {
            // Custom printers are searched first. Guid.Parse throws on an id that is not in Guid
            // form, so such ids never reach the string comparisons below.
            PrinterBase customPrinter =
                CustomPrinters.FirstOrDefault((PrinterBase cp) => cp.Id == System.Guid.Parse(id));
            if (customPrinter != null)
            {
                return customPrinter;
            }

            System.Guid idGuid = new System.Guid(id);
            // Only ids that belong to a built-in printer continue past this point. A new instance
            // is then created from the model instead of returning the stored one.
            if (GetPrinterProfiles().All((PrinterBase x) => x.Id != idGuid))
            {
                throw new ModelNotFoundException();
            }

            // The comparisons are exact, so the id text must match the table entry character for
            // character. A built-in id that passes the check above but matches none of these still
            // throws.
            if (id == StringTable.GetMessage(42538))
            {
                return Registry.CreateFromPrinterModel(PrinterModel.M200Plus);
            }
            if (id == StringTable.GetMessage(41402))
            {
                return Registry.CreateFromPrinterModel(PrinterModel.M300Plus);
            }
            if (id == StringTable.GetMessage(42026))
            {
                return Registry.CreateFromPrinterModel(PrinterModel.M300Dual);
            }
            if (id == StringTable.GetMessage(44444))
            {
                return Registry.CreateFromPrinterModel(PrinterModel.Endureal);
            }
            if (id == StringTable.GetMessage(43108))
            {
                return Registry.CreateFromPrinterModel(PrinterModel.Inkspire2);
            }
            if (id == StringTable.GetMessage(45478))
            {
                return Registry.CreateFromPrinterModel(PrinterModel.ActiveceraM);
            }

            throw new ModelNotFoundException();
        }

        public override PrinterBase FindProfileById(string model)
        {
            // Despite the parameter name, this matches on the Model display string across built-in
            // and custom printers, and returns null when nothing matches.
            return ListProfiles().FirstOrDefault((PrinterBase p) => p.Model == model);
        }

        public override PrinterBase CreateProfile(System.Guid id, string name, float width, float depth, float height, int compWidth, int compDepth, ResinFileFormat format)
        {
            // A format equal to the enum's default (zero) value is refused. This also catches
            // format text that failed to parse in the string overload.
            if (format == default(ResinFileFormat))
            {
                throw new Exception(StringTable.GetMessage(46650));
            }

            PrinterBase existingPrinter =
                CustomPrinters.FirstOrDefault((PrinterBase p) => p.Id == id);
            // If a custom printer with this Id already exists, it is returned unchanged, the other
            // arguments are ignored, and nothing is saved.
            if (existingPrinter != null)
            {
                return existingPrinter;
            }

            // Ids listed by SolviTecPrinterId cannot be used for custom printers.
            if (SolviTecPrinterId.GetAllIds().Any((string value) => id.ToString() == value))
            {
                throw new Exception(StringTable.GetMessage(46692));
            }

            PrinterBase newPrinter =
                Registry.CreateFromGuid(id, name, width, depth, height, compWidth, compDepth, format);
            // Only a non-null result is stored and saved; a null result is passed back to the
            // caller as is.
            if (newPrinter != null)
            {
                CustomPrinters.Add(newPrinter);
                serializer.Serialize(CustomPrinters);
            }

            return newPrinter;
        }

        public override PrinterBase CreateProfile(string id, string name, string width, string depth, string height,
            string compWidth, string compDepth, string format)
        {
            Melvidor.Printers.Enums.ResinFileFormat format2;
            // The TryParse result is ignored, so unparseable text leaves format2 at its default,
            // which the Guid overload then rejects. Numeric text such as "2" is also accepted.
            System.Enum.TryParse<Melvidor.Printers.Enums.ResinFileFormat>(format, out format2);
            // Numbers are parsed with the invariant culture, so "120.5" reads as 120.5 in any
            // locale. A malformed number or id throws before any of the checks run.
            return CreateProfile(
                new System.Guid(id), name,
                float.Parse(width, System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                float.Parse(depth, System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                float.Parse(height, System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                int.Parse(compWidth, System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                int.Parse(compDepth, System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                format2);
        }

        public override void RemoveProfile(System.Guid id)
        {
            // Removing an unknown id changes nothing, but storage is still rewritten.
            CustomPrinters.RemoveAll((x) => x.Id == id);
            serializer.Serialize(CustomPrinters);
        }

        private PrinterBase CreateFromCustomPrinter(Melvidor.Printers.Implementation.CustomPrinter x)
        {
            // Volume X, Y and Z become width, depth and height; Resolution X and Y become
            // compWidth and compDepth.
            return Registry.CreateFromStrings(x.Id, x.Name, x.Volume.X, x.Volume.Y, x.Volume.Z, x.Resolution.X,
                x.Resolution.Y, x.Format);
        }
    }
}
