/*
 * Holds a growable list of Bottom records, which starts empty on construction.
 */
using System.Collections.Generic;

using Melvidor.Support.Fdm;

namespace BottomLists
{
    public class BottomRegistry
    {
        public List<Bottom> Bottoms;

        public BottomRegistry()
        {
            Bottoms = new List<Bottom>();
        }
    }
}
