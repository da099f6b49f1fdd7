/*
 * Groups IndexedEntry records into three lists, named primary, secondary and tertiary, and renders
 * them as text by joining each list with commas between string-table messages.
 */
using System.Collections.Generic;

namespace Adjacency;

internal class ToolpathSet
{
    internal List<Connectivity.IndexedEntry> Primary;
    internal List<Connectivity.IndexedEntry> Secondary;
    internal List<Connectivity.IndexedEntry> Tertiary;

    /// <summary>
    /// All three lists start empty, so callers can add entries without null checks.
    /// </summary>
    internal ToolpathSet()
    {
        Primary = new List<Connectivity.IndexedEntry>();
        Secondary = new List<Connectivity.IndexedEntry>();
        Tertiary = new List<Connectivity.IndexedEntry>();
    }

    public override string ToString()
    {
        return $"{StringResources.StringTable.GetMessage( 21452 )}{string.Join( ',', Primary )}{StringResources.StringTable.GetMessage( 21482 )}{string.Join( ',', Secondary )}{StringResources.StringTable.GetMessage( 21518 )}{string.Join( ',', Tertiary )}{StringResources.StringTable.GetMessage( 21304 )}";
    }
}
