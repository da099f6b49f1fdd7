/*
 * Contract for objects that expose a list of integer indices and a count.
 */
using System.Collections.Generic;

namespace Indexing;

public interface IIndexed
{
    [System.Runtime.CompilerServices.SpecialName]
    List<int> GetIndices();

    [System.Runtime.CompilerServices.SpecialName]
    int GetCount();
}
