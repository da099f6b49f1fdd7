/*
 * Serves a smaller resin format profile through IResinFileFormats: five primary names, one
 * secondary name, one extra name, and no legacy names or enum formats. Each getter returns a new
 * list, with names looked up in StringTable by id. The combined lists are built with Union, so
 * duplicates are dropped and first-seen order is kept.
 */
using System.Collections.Generic;
using Melvidor.Printers.Enums;
using System.Linq;
using App.Resin.Printing;
using StringResources;

namespace App.Resin.Profiles
{
    public class LimitedResinProfile : IResinFileFormats
    {
        public ICollection<string> PrimaryFormatNames
        {
            get
            {
                // Same as the full profile's primary list except that id 38572 is left out.
                return new List<string>
                {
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
                StringTable.GetMessage(38664)
                };
            }
        }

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
                StringTable.GetMessage(38684)
                };
            }
        }

        public ICollection<string> PrimaryAndSecondaryFormatNames
        {
            get
            {
                // Primary names first, then secondary names not already present.
                return PrimaryFormatNames.Union(SecondaryFormatNames).ToList();
            }
        }

        public ICollection<string> AllFormatNames
        {
            get
            {
                // Union of primary, secondary, excluded and extra names, in that order; the empty
                // excluded list contributes nothing.
                return PrimaryFormatNames.Union(SecondaryFormatNames).Union(ExcludedFormatNames).Union(ExtraFormatNames).ToList();
            }
        }

        public ICollection<string> LegacyFormatNames
        {
            get
            {
                // Empty, so callers asking for legacy names get zero entries.
                return new List<string>();
            }
        }

        public ICollection<ResinFileFormat> ResinFileFormats
        {
            get
            {
                // Empty, so a caller iterating the enum formats of this profile does nothing.
                return new List<ResinFileFormat>();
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
