using System;
using System.Collections.Generic;
using jNDLPXsaa0F9PyZilue;
using kRIaLLmZnoy3IFx4avw;

namespace Melvidor.Data
{
    [Serializable]
    public partial class PreSliceTypedPolygons : List<List<Point2D>>
    {
        /// <summary>
        /// Exposes the slice type held in a backing field.
        /// </summary>
        public SliceTypeInfo Type { get { return exe; } }
    }
}
