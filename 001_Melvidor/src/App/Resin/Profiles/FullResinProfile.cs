using System.Collections.Generic;
using Melvidor.Printers.Enums;
using System.Linq;
using App.Resin.Printing;
using StringResources;

namespace App.Resin.Profiles
{
    /// <summary>
    /// Lists the file formats this profile accepts, by message-table name. Every getter builds a
    /// new collection on each call, so a caller that edits one changes nothing for later reads.
    /// </summary>
    public class FullResinProfile : IResinFileFormats
    {
        public ICollection<string> PrimaryFormatNames()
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
        public ICollection<string> SecondaryFormatNames()
        {
            return new List<string>
            {
            StringTable.GetMessage(7248)
            };
        }
        public ICollection<string> ExcludedFormatNames()
        {
            return new List<string>();
        }
        public ICollection<string> AdditionalFormatNames()
        {
            return new List<string>
            {
            StringTable.GetMessage(38636)
            };
        }
        public ICollection<string> PrimaryAndSecondaryFormatNames()
        {
            // Union drops repeats and keeps first-seen order, so names found in both lists
            // appear once, primary names first.
            return PrimaryFormatNames().Union(SecondaryFormatNames()).ToList();
        }
        public ICollection<string> AllFormatNames()
        {
            // Excluded names are part of this union, so with a non-empty excluded list they
            // would count among all formats here.
            return PrimaryFormatNames().Union(SecondaryFormatNames()).Union(ExcludedFormatNames()).Union(AdditionalFormatNames()).ToList();
        }

        public ICollection<string> LegacyFormatNames()
        {
            return new List<string>
            {
                StringTable.GetMessage(38652)
            };
        }
        public ICollection<ResinFileFormat> ResinFileFormats()
        {
            // This profile lists five enum formats, while LimitedResinProfile lists none.
            return new List<ResinFileFormat>
            {
                ResinFileFormat.Cws,ResinFileFormat.Zip,
                ResinFileFormat.Photon,ResinFileFormat.Sl1,
                ResinFileFormat.Cbddlp
            };
        }
    }
}
