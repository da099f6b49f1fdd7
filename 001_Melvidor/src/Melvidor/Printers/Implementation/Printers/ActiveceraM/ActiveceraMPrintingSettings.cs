/*
 * Holds the resin print settings for the ActiveceraM printer: defaults, the GetRegKey key and
 * material groups, with all text drawn from the string table by numeric key. The class is marked
 * Serializable. Defaults are simply a fresh instance, so they come from the base settings type's
 * initial values.
 */
using System.Collections.Generic;
using Materials;
using StringResources;
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Printers.Abstracts;

namespace Melvidor.Printers.Implementation.Printers.ActiveceraM
{
    [System.Serializable]
    public sealed class ActiveceraMPrintingSettings : ResinPrintingSettings
    {
        /// <summary>
        /// Returns a new instance instead of this one, so callers can change the defaults without
        /// affecting the current settings.
        /// </summary>
        public override PrintSettings LoadDefault() => new ActiveceraMPrintingSettings();

        public override string GetRegKey() => StringTable.GetMessage(27398);

        /// <summary>
        /// Each access builds a new array. The first group is the only one given true as its third
        /// argument; all the others get false.
        /// </summary>
        public override IEnumerable<IMaterialGroup> MaterialGroups => new[]
        {
            new MaterialGroup(StringTable.GetMessage(25422), StringTable.GetMessage(46040), true),
            new MaterialGroup(StringTable.GetMessage(25452), StringTable.GetMessage(46080), false),
            new MaterialGroup(StringTable.GetMessage(46122), StringTable.GetMessage(46130), false),
            new MaterialGroup(StringTable.GetMessage(25196), StringTable.GetMessage(46174), false),
            new MaterialGroup(StringTable.GetMessage(28612), StringTable.GetMessage(46226), false),
            new MaterialGroup(StringTable.GetMessage(28620), StringTable.GetMessage(46274), false),
            new MaterialGroup(StringTable.GetMessage(29602), StringTable.GetMessage(46314), false),
            new MaterialGroup(StringTable.GetMessage(28682), StringTable.GetMessage(46364), false),
            new MaterialGroup(StringTable.GetMessage(25236), StringTable.GetMessage(46398), false),
            new MaterialGroup(StringTable.GetMessage(27526), StringTable.GetMessage(46432), false),
            new MaterialGroup(StringTable.GetMessage(27916), StringTable.GetMessage(46472), false),
            new MaterialGroup(StringTable.GetMessage(28086), StringTable.GetMessage(46508), false),
            new MaterialGroup(StringTable.GetMessage(30418), StringTable.GetMessage(46556), false),
            new MaterialGroup(StringTable.GetMessage(27202), StringTable.GetMessage(46604), false),
            new MaterialGroup(StringTable.GetMessage(26926), StringTable.GetMessage(26360), false)
        };

        /// <summary>
        /// No post-processing suggestions are defined. Each access returns a new empty dictionary,
        /// so anything added to it is lost.
        /// </summary>
        public override Dictionary<int, PostProcessingSuggestions> PostProcessingSuggestions => new Dictionary<int, PostProcessingSuggestions>() ;
    }
}
