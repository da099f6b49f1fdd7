/*
 * Supplies the resin print settings tied to the "CustomResin" configuration key and works out
 * which material groups the current printer can show. LoadDefault returns a new instance with no
 * state carried over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Printers.Abstracts;

namespace Melvidor.Printers.Implementation.Printers.CustomResin
{
#pragma warning disable CA2237
    [Serializable]
#pragma warning restore CA2237
    public sealed class CustomResinPrintingSettings : ResinPrintingSettings
    {
        public override Configuration.PrintSettings LoadDefault()
        {
            return new CustomResinPrintingSettings();
        }

        /// <summary>
        /// Returns the registration key used to retrieve values from configuration file
        /// </summary>
        /// <returns>registration key</returns>
        public override string GetRegKey()
        {
            // CustomResinPrinter matches configuration printers by comparing their name to this
            // string, so changing it changes which entry supplies its material list.
            return "CustomResin";
        }

        public override IEnumerable<global::Materials.IMaterialGroup> MaterialGroups
        {
            get
            {
                // Pairs every group key with each material id under it, keeps the pairs whose id
                // appears among Printer's elements, and groups them by key. Each remaining key
                // maps to the MaterialGroup with that Id from the fixed array, which is rebuilt
                // per key, and a key with no match yields null. For example, a key "1" holding ids
                // present on the printer returns the Materials.Dental group once, however many ids
                // matched.
                return MaterialsInGroupsResin.SelectMany(materialsInGroups => materialsInGroups.Value, (materialsInGroups, materialId) => new { materialsInGroups, materialId })
                    .Where(a => Printer.Elements.Select(mat => mat.Id).Contains(a.materialId))
                     .GroupBy(a => a.materialsInGroups.Key, a => a.materialsInGroups)
                     .Select(g => new MaterialGroup[]
                     {
                         new MaterialGroup("2", "Materials.Surgical_guide", true),
                         new MaterialGroup("1", "Materials.Dental", false),
                         new MaterialGroup(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(47832), false),
                         new MaterialGroup(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(47850), false),
                         new MaterialGroup(StringResources.StringTable.GetMessage(16188), StringResources.StringTable.GetMessage(47864), false),
                         new MaterialGroup(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(47884), false),
                         new MaterialGroup("4", "Materials.Others", false)
                      }
                      .FirstOrDefault(mg => mg.Id == g.Key));
            }
        }
    }
}
