/*
 * Serves a resin format profile through IResinFileFormats, with names looked up in StringTable by
 * id and a new list built on each call. It has no excluded-names property, so AllFormatNames
 * combines only the primary, secondary and extra lists. Its primary, secondary and legacy names
 * and its enum formats match the full profile, while its extra list holds two different ids. The
 * combined lists use Union, which drops duplicates and keeps first-seen order.
 */
using System.Collections.Generic;
using Melvidor.Printers.Enums;
using System.Linq;
using App.Resin.Printing;
using StringResources;

namespace App.Resin.Profiles
{
    public class StandardResinProfile : IResinFileFormats
    {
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
        /// Two names, both of which end up in AllFormatNames but not in
        /// PrimaryAndSecondaryFormatNames.
        /// </summary>
        public ICollection<string> ExtraFormatNames
        {
            get
            {
                return new List<string>
                {
                    StringTable.GetMessage(38700),
                    StringTable.GetMessage(7290)
                };
            }
        }

        public ICollection<string> PrimaryAndSecondaryFormatNames
        {
            get
            {
                // Primary names first, then any secondary name not already present.
                return PrimaryFormatNames.Union(SecondaryFormatNames).ToList();
            }
        }

        public ICollection<string> AllFormatNames
        {
            get
            {
                // Only three lists are unioned here, since this profile defines no excluded names.
                return PrimaryFormatNames.Union(SecondaryFormatNames).Union(ExtraFormatNames).ToList();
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
                // Same five enum values as the full profile, as a new list on each call.
                return new List<ResinFileFormat>
                {
                    ResinFileFormat.Cws, ResinFileFormat.Zip,
                    ResinFileFormat.Photon, ResinFileFormat.Sl1,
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
