/*
 * Holds one slice's contours at a given height and derives shell rings and an infill region from
 * them. BuildShells simplifies the contours, insets them once for the outermost shell, then insets
 * each later shell from the one before it. It then subtracts a final inset from the contours to
 * get the infill. Results live in fields exposed through the Get and Set pairs, and Copy carries
 * them over.
 */
using LongGeometry;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Classic.Configuration;

namespace ShellContours
{
    public partial class ShellLayer : LayerHeightSource
    {
        [System.Runtime.CompilerServices.SpecialName]
        public int GetLayerIndex()
        {
            return _layerIndex;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetLayerIndex(int layerIndex)
        {
            _layerIndex = layerIndex;
        }

        public float LayerHeight
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public List<List<LongPair>> GetContours()
        {
            return _contours;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetContours(List<List<LongPair>> contours)
        {
            _contours = contours;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public List<List<List<LongPair>>> GetShellContours()
        {
            return _shellContours;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetShellContours(List<List<List<LongPair>>> shellContours)
        {
            _shellContours = shellContours;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public List<List<LongPair>> GetInfillContours()
        {
            return _infillContours;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetInfillContours(List<List<LongPair>> infillContours)
        {
            _infillContours = infillContours;
        }

        /// <summary>
        /// The height is stored here and also written to the base Z.
        /// </summary>
        public ShellLayer(List<List<LongPair>> contours, float height, Configuration configuration)
            : base(height, configuration)
        {
            _contours = contours;
            _height = height;
            base.Z = _height;
        }

        public void BuildShells()
        {
            // A fresh list is made on every call, so calling again replaces earlier shells rather
            // than adding to them.
            _shellContours = new List<List<List<LongPair>>>();
            // All three distances are scaled by the same factor before use. Only the offsets are
            // negated when passed to OffsetPaths.
            float contourOffset = GetConfiguration().SL_ContourOffset * 10000000f;
            float innerOffset = GetConfiguration().IV_ContourOffset * 10000000f;
            float simplifyDistance = GetConfiguration().SimplifyDistanceContour * 10000000f;
            // The input contours are overwritten with their simplified and cleaned form, which the
            // infill difference and Copy then use.
            _contours = ContourOffsetter.PolygonOffsetter.Clean(ListComparison.ListComparers.Simplify(_contours), simplifyDistance, GetConfiguration().SL_ContourOffset, false);
            List<List<LongPair>> outermostShell = ContourOffsetter.PolygonOffsetter.Clean(PolygonOperations.PolygonExtensions.OffsetPaths(_contours, -contourOffset, JoinKind.JoinKind.Miter), simplifyDistance, GetConfiguration().SL_ContourOffset, false);
            _shellContours.Add(outermostShell);
            // With a count of 3, the shells sit about contourOffset, contourOffset+innerOffset and
            // contourOffset+2*innerOffset in, before cleaning. A count of 1 or less leaves only
            // the outermost shell.
            for (int i = 1; i < GetConfiguration().SHELL_PERIMETER_COUNT; i++)
            {
                _shellContours.Add(ContourOffsetter.PolygonOffsetter.Clean(PolygonOperations.PolygonExtensions.OffsetPaths(_shellContours[i - 1], -innerOffset, JoinKind.JoinKind.Miter), simplifyDistance, GetConfiguration().SL_ContourOffset, false));
            }
            // Last() always finds an element, because the outermost shell is added before the
            // loop.
            List<List<LongPair>> lastShellInset = ContourOffsetter.PolygonOffsetter.Clean(PolygonOperations.PolygonExtensions.OffsetPaths(_shellContours.Last(), -contourOffset, JoinKind.JoinKind.Miter), simplifyDistance, GetConfiguration().SL_ContourOffset, false);
            // Both operands use even-odd fill, so nested contours alternate between inside and
            // outside.
            _infillContours = ContourOffsetter.PolygonOffsetter.Clean(PolygonOperations.PolygonExtensions.Difference(_contours, lastShellInset, FillKind.ClipFillType.EvenOdd, FillKind.ClipFillType.EvenOdd), simplifyDistance, GetConfiguration().SL_ContourOffset, false);
        }

        /// <summary>
        /// The copy shares the same list instances as this layer, so changing a list in one shows
        /// in the other.
        /// </summary>
        public ShellLayer Copy()
        {
            return new ShellLayer(_contours, _height, GetConfiguration())
            {
                _shellContours = _shellContours,
                _infillContours = _infillContours,
                _layerIndex = _layerIndex
            };
        }

    }
}
