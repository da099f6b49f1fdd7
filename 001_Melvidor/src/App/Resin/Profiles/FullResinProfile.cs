/*
 * Serves a fixed set of resin file-format display names and format enum values through
 * IResinFileFormats. Every getter builds a new list on each call, looking names up in StringTable
 * by numeric id, so a caller may change a returned collection without affecting later calls. The
 * combined lists are built from the category lists with LINQ Union, which drops duplicates and
 * keeps first-seen order. The explicit interface methods at the end forward to these properties.
 */
using System.Collections.Generic;
using Melvidor.Printers.Enums;
using System.Linq;
using App.Resin.Printing;
using StringResources;

namespace App.Resin.Profiles
{
    public class FullResinProfile : IResinFileFormats
    {
        /// <summary>
        /// Six names, in the order the ids are listed; the combined lists below start with these.
        /// </summary>
        public ICollection<string> PrimaryFormatNames
        {
            get
            {
                return new List<string>
                {
                    StringTable.GetMessage(38572),
                    StringTable.GetMessage(7182),
                    StringTable.GetMessage(38588),
                    StringTable.GetMessage(38600),
                    StringTable.GetMessage(38612),
                    StringTable.GetMessage(38624)
                };
            }
        }
        public ICollection<string> SecondaryFormatNames
        {
            get
            {
                return new List<string>
                {
                StringTable.GetMessage(7248)
                };
            }
        }
        /// <summary>
        /// Always empty here, so it adds nothing to AllFormatNames.
        /// </summary>
        public ICollection<string> ExcludedFormatNames
        {
            get
            {
                return new List<string>();
            }
        }
        public ICollection<string> ExtraFormatNames
        {
            get
            {
                return new List<string>
                {
                StringTable.GetMessage(38636)
                };
            }
        }
        public ICollection<string> PrimaryAndSecondaryFormatNames
        {
            get
            {
                // Union yields primary names first, then any secondary name not already present,
                // so a name in both lists appears once.
                return PrimaryFormatNames.Union(SecondaryFormatNames).ToList();
            }
        }
        public ICollection<string> AllFormatNames
        {
            get
            {
                // Union of all four category lists in this order, each name kept once at its first
                // position; ExcludedFormatNames is part of the union even though it is empty here.
                return PrimaryFormatNames.Union(SecondaryFormatNames).Union(ExcludedFormatNames).Union(ExtraFormatNames).ToList();
            }
        }

        public ICollection<string> LegacyFormatNames
        {
            get
            {
                return new List<string>
                {
                    StringTable.GetMessage(38652)
                };
            }
        }
        public ICollection<ResinFileFormat> ResinFileFormats
        {
            get
            {
                // Five enum values, built as a new list on each call and not derived from the name
                // lists above.
                return new List<ResinFileFormat>
                {
                    ResinFileFormat.Cws,ResinFileFormat.Zip,
                    ResinFileFormat.Photon,ResinFileFormat.Sl1,
                    ResinFileFormat.Cbddlp
                };
            }
        }

        // IResinFileFormats names these lists as methods: each returns the property above.
        ICollection<string> IResinFileFormats.AllFormatNames() => AllFormatNames;
        ICollection<string> IResinFileFormats.PrimaryFormatNames() => PrimaryFormatNames;
        ICollection<string> IResinFileFormats.SecondaryFormatNames() => SecondaryFormatNames;
        ICollection<string> IResinFileFormats.AdditionalFormatNames() => ExtraFormatNames;
        ICollection<string> IResinFileFormats.PrimaryAndSecondaryFormatNames() => PrimaryAndSecondaryFormatNames;
        ICollection<string> IResinFileFormats.LegacyFormatNames() => LegacyFormatNames;
        ICollection<ResinFileFormat> IResinFileFormats.ResinFileFormats() => ResinFileFormats;
    }
}
