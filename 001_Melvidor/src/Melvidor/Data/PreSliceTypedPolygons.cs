/*
 * A serializable list of point rings that also exposes a slice type value.
 */
using System;
using System.Collections.Generic;
using LongGeometry;

namespace Melvidor.Data
{
    [Serializable]
    public partial class PreSliceTypedPolygons : List<List<LongPair>>
    {
        public SliceTypeInfo Type { get { return exe; } }
    }
}
