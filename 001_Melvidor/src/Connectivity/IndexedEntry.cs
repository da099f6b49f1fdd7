/*
 * Pairs an integer index with an EdgeSide value; ToString prints each after a string-table
 * message, as ToolpathSet's text output uses.
 */
using System;
using TriangleEdges;

namespace Connectivity;

internal class IndexedEntry
{
    internal int Index;
    internal EdgeSide Value;

    internal IndexedEntry( int a, EdgeSide b )
    {
        Index = a;
        Value = b;
    }

    public override string ToString()
    {
        return $"{StringResources.StringTable.GetMessage( 21554 )}{Index}{StringResources.StringTable.GetMessage( 21578 )}{Value}";
    }
}
