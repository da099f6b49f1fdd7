/*
 * Resin print settings for the Inkspire 2: a default loader, the "Inkspire2" registry key, a list
 * of material groups and post-processing suggestions keyed by integer id. Every property read
 * builds new objects, so callers that change a returned group or suggestion do not affect later
 * reads. The clinical settings class reuses the last two material groups listed here.
 */
using System;
using System.Collections.Generic;
using Materials;
using StringResources;
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Printers.Abstracts;

namespace Melvidor.Printers.Implementation.Printers.Inkspire2
{
    /// <summary>
    /// Marked serializable and sealed, so the settings can be serialized and no subclass can change
    /// these overrides.
    /// </summary>
    [Serializable]
    public sealed class Inkspire2PrintingSettings : ResinPrintingSettings
    {
        /// <summary>
        /// Returns a new instance rather than this one, so resetting to defaults never shares state
        /// with the current settings.
        /// </summary>
        public override PrintSettings LoadDefault()
        {
            return new Inkspire2PrintingSettings();
        }

        /// <summary>
        /// The same key is used by Inkspire2ClinicalPrintingSettings, so both settings classes read
        /// and write under one registry key.
        /// </summary>
        public override string GetRegKey() => "Inkspire2";

        /// <summary>
        /// Eight groups, each built from two string-table messages and a flag; only the first and
        /// seventh pass true, and the array is rebuilt on each read.
        /// </summary>
        public override IEnumerable<IMaterialGroup> MaterialGroups => new[]
        {
            new MaterialGroup(StringTable.GetMessage(408), StringTable.GetMessage(43694), true),
            new MaterialGroup(StringTable.GetMessage(23730), StringTable.GetMessage(43724), false),
            new MaterialGroup(StringTable.GetMessage(24944), StringTable.GetMessage(43754), false),
            new MaterialGroup(StringTable.GetMessage(25402), StringTable.GetMessage(43774), false),
            new MaterialGroup(StringTable.GetMessage(26334), StringTable.GetMessage(43786), false),
            new MaterialGroup(StringTable.GetMessage(25130), StringTable.GetMessage(43802), false),
            new MaterialGroup(StringTable.GetMessage(30614), StringTable.GetMessage(43824), true),
            new MaterialGroup(StringTable.GetMessage(26926), StringTable.GetMessage(26360), false),
        };

        /// <summary>
        /// Thirty-three entries, keyed 1, 2, 10 to 12, 14 to 28 and 30 to 42; keys such as 3 to 9,
        /// 13 and 29 are absent, so the dictionary indexer throws KeyNotFoundException for them.
        /// Entries set different fields and leave the rest at PostProcessingSuggestions defaults:
        /// 1, 2 and 14 to 17 give IPA and curing ranges, 10 to 12 and 18 give IPA times but no
        /// curing, most later ids pair glycol and IPA times, 19 and 34 set CleaningGlycolIsIpa, 32
        /// adds two water stages, 36 counts cleaning in seconds, and 40 sets only curing with
        /// WaterCuring.
        /// </summary>
        public override Dictionary<int, PostProcessingSuggestions> PostProcessingSuggestions => new()
        {
            [1] = new()
            {
                CleaningIpaTime = 2, CleaningIpaTimeMax = 10, DryingTime = 60, CuringTime = 2, CuringTimeMax = 5,
            },
            [2] = new()
            {
                CleaningIpaTime = 2, CleaningIpaTimeMax = 10, DryingTime = 60, CuringTime = 2, CuringTimeMax = 5,
            },
            [10] = new() { CleaningIpaTime = 3, CleaningIpaTimeMax = 5, DryingTime = 60 },
            [11] = new() { CleaningIpaTime = 3, CleaningIpaTimeMax = 5, DryingTime = 60 },
            [12] = new() { CleaningIpaTime = 3, CleaningIpaTimeMax = 5, DryingTime = 60 },
            [14] = new()
            {
                CleaningIpaTime = 2, CleaningIpaTimeMax = 20, DryingTime = 60, CuringTime = 3, CuringTimeMax = 12,
            },
            [15] = new()
            {
                CleaningIpaTime = 2, CleaningIpaTimeMax = 20, DryingTime = 60, CuringTime = 4, CuringTimeMax = 15,
            },
            [16] = new()
            {
                CleaningIpaTime = 2, CleaningIpaTimeMax = 20, DryingTime = 60, CuringTime = 3, CuringTimeMax = 15,
            },
            [17] = new()
            {
                CleaningIpaTime = 2, CleaningIpaTimeMax = 20, DryingTime = 60, CuringTime = 6, CuringTimeMax = 20,
            },
            [18] = new() { CleaningIpaTime = 3, CleaningIpaTimeMax = 5, DryingTime = 60 },
            [19] = new() { CleaningGlycolTime = 2, CleaningGlycolIsIpa = true, CleaningIpaTime = 1, DryingTime = 60, CuringTime = 15 },
            [20] = new() { CleaningGlycolTime = 2, CleaningIpaTime = 1, DryingTime = 60, CuringTime = 30 },
            [21] = new() { CleaningGlycolTime = 5, CleaningIpaTime = 3, DryingTime = 60, CuringTime = 12 },
            [22] = new() { CleaningGlycolTime = 3, CleaningIpaTime = 2, DryingTime = 60, CuringTime = 15 },
            [23] = new() { CleaningGlycolTime = 3, CleaningIpaTime = 8, DryingTime = 60, CuringTime = 20 },
            [24] = new() { CleaningGlycolTime = 10, CleaningIpaTime = 10, DryingTime = 60, CuringTime = 6 },
            [25] = new() { CleaningGlycolTime = 8, CleaningIpaTime = 8, DryingTime = 60, CuringTime = 30 },
            [26] = new() { CleaningGlycolTime = 5, CleaningIpaTime = 3, DryingTime = 60, CuringTime = 20 },
            [27] = new() { CleaningGlycolTime = 4, CleaningIpaTime = 4, DryingTime = 60, CuringTime = 30 },
            [28] = new() { CleaningGlycolTime = 3, CleaningIpaTime = 3, DryingTime = 60, CuringTime = 30 },
            [30] = new() { CleaningGlycolTime = 2, CleaningIpaTime = 2, DryingTime = 60, CuringTime = 30 },
            [31] = new() { CleaningGlycolTime = 3, CleaningIpaTime = 3, DryingTime = 60, CuringTime = 30 },
            [32] = new()
            {
                CleaningGlycolTime = 2, CleaningIpaTime = 1, CleaningWaterTimeStage1 = 3, CleaningWaterTimeStage2 = 2,
                DryingTime = 60, CuringTime = 7,
            },
            [33] = new() { CleaningGlycolTime = 2, CleaningIpaTime = 2, DryingTime = 60, CuringTime = 30 },
            [34] = new() { CleaningGlycolTime = 3, CleaningGlycolIsIpa = true, CleaningIpaTime = 3, DryingTime = 60, CuringTime = 60 },
            [35] = new() { CleaningGlycolTime = 3, CleaningIpaTime = 3, DryingTime = 60, CuringTime = 30 },
            [36] = new() { CleaningIpaTime = 10, CleaningIpaTimeMax = 20, CleaningTimeInSeconds = true, DryingTime = 60, CuringTime = 30 },
            [37] = new() { CleaningGlycolTime = 5, CleaningIpaTime = 5, DryingTime = 60, CuringTime = 40 },
            [38] = new() { CleaningGlycolTime = 1, CleaningIpaTime = 4, DryingTime = 60, CuringTime = 30 },
            [39] = new() { CleaningIpaTime = 2, DryingTime = 60, CuringTime = 60 },
            [40] = new() { CuringTime = 30, WaterCuring = true },
            [41] = new() { CleaningGlycolTime = 1, CleaningIpaTime = 3, DryingTime = 60, CuringTime = 30 },
            [42] = new() { CleaningIpaTime = 2, DryingTime = 60, CuringTime = 20 },
        };
    }
}
