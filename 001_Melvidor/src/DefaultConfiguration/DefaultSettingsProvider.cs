/*
 * Supplies a fixed set of default configuration values, with every key and value taken from the
 * string table, to the .NET configuration system. Load builds the base entries and then adds the
 * extra entries in CreateDefaultValues. Subclasses can override that method to change or extend
 * the set.
 */
using System.Collections.Generic;
using StringResources;
using Microsoft.Extensions.Configuration;
using System;

namespace DefaultConfiguration
{
    public abstract class DefaultSettingsProvider : ConfigurationProvider
    {
        public override void Load()
        {
            // Replaces Data with a new dictionary on each load instead of merging into the
            // existing one.
            Data = CreateDefaultValues();
        }

        protected virtual IDictionary<string, string> CreateDefaultValues()
        {
            IDictionary<string, string> dict = CreateBaseValues();

            // Indexer assignment adds or overwrites without throwing. An extra key equal to a base
            // key, ignoring case, would replace the base value.
            dict[StringTable.GetMessage(56012)] = StringTable.GetMessage(56080);
            dict[StringTable.GetMessage(56134)] = StringTable.GetMessage(56080);
            dict[StringTable.GetMessage(56210)] = StringTable.GetMessage(56270);

            return dict;
        }

        private IDictionary<string, string> CreateBaseValues()
        {
            // Ignoring case matches how configuration keys are looked up. The key blocks are the
            // ones read by AddPrimary, AddSecondary and AddQuinary, followed by AddTertiary and
            // AddQuaternary.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                [StringTable.GetMessage(56328)] = StringTable.GetMessage(57720),
                [StringTable.GetMessage(56408)] = StringTable.GetMessage(58154),

                [StringTable.GetMessage(56526)] = StringTable.GetMessage(57720),
                [StringTable.GetMessage(56560)] = StringTable.GetMessage(58218),

                [StringTable.GetMessage(56666)] = StringTable.GetMessage(57720),
                [StringTable.GetMessage(56704)] = StringTable.GetMessage(57742),
                [StringTable.GetMessage(56814)] = StringTable.GetMessage(57802),
                [StringTable.GetMessage(57004)] = StringTable.GetMessage(57942),

                [StringTable.GetMessage(57170)] = StringTable.GetMessage(57720),
                [StringTable.GetMessage(57218)] = StringTable.GetMessage(58278),
                [StringTable.GetMessage(57364)] = StringTable.GetMessage(57720),
                [StringTable.GetMessage(57424)] = StringTable.GetMessage(57480),
            };
        }
    }
}
