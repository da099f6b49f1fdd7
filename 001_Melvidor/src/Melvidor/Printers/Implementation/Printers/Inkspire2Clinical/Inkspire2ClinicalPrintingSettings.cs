/*
 * Resin print settings for the Inkspire 2 Clinical, sharing the "Inkspire2" registry key, offering
 * only two material groups and no post-processing suggestions. Slicing quality 2 is applied both
 * when an instance is built and whenever resin settings are reset.
 */
using System;
using System.Collections.Generic;
using Materials;
using StringResources;
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Printers.Abstracts;

namespace Melvidor.Printers.Implementation.Printers.Inkspire2Clinical
{
    [Serializable]
    public sealed class Inkspire2ClinicalPrintingSettings : ResinPrintingSettings
    {
        /// <summary>
        /// Fresh instances, including those from LoadDefault, start at slicing quality 2.
        /// </summary>
        public Inkspire2ClinicalPrintingSettings()
        {
            ResinSlicingQuality = 2;
        }

        public override PrintSettings LoadDefault()
        {
            return new Inkspire2ClinicalPrintingSettings();
        }

        public override string GetRegKey() => "Inkspire2";

        public override IEnumerable<IMaterialGroup> MaterialGroups => new[]
        {
            new MaterialGroup(StringTable.GetMessage(30614), StringTable.GetMessage(43824), true),
            new MaterialGroup(StringTable.GetMessage(26926), StringTable.GetMessage(26360), false),
        };

        /// <summary>
        /// Empty, so every id lookup through the indexer throws KeyNotFoundException.
        /// </summary>
        public override Dictionary<int, PostProcessingSuggestions> PostProcessingSuggestions => new();

        public override void ResetResinSettings()
        {
            // The base reset runs first, so the quality of 2 set afterwards is the one that stays.
            base.ResetResinSettings();
            ResinConfiguration.SlicingQuality = 2;
        }
    }
}
