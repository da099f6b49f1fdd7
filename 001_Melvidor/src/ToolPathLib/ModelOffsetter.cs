/*
 * Widens each layer's outline by uniting it with the overhang-offset outlines of up to topSpace
 * layers at higher indices and bottomSpace layers at lower indices, then smooths the result with
 * simplifyDistance scaled by 1e7. Layers run in parallel, and each writes only its own slot.
 */
using System.Linq;
using System.Threading.Tasks;
using Geometry.OffsetExtensions;
using Clipping;
using PolygonSets;

namespace ToolPathLib
{
    public static class ModelOffsetter
    {
        public static PolygonSet[] OffsetModelsInParallel(PolygonSet[] modelWithOffset, PolygonSet[] modelWithOverhangOffset,
            int bottomSpace, int topSpace, double simplifyDistance)
        {
            var offsetModel = new PolygonSet[modelWithOffset.Length];

            Parallel.For(0, modelWithOffset.Length, (i) =>
            {
                var model = new PathBuilder();
                model.AddSubject(modelWithOffset[i]);
                // Both loops stop at the array ends. With topSpace 2 and bottomSpace 1, layer 5
                // unites layers 4 to 7.
                for (int _botomOffset = 1; _botomOffset <= topSpace; _botomOffset++)
                {
                    if (i + _botomOffset >= modelWithOffset.Length) break;
                    model.AddClip(modelWithOverhangOffset[i + _botomOffset]);
                }
                for (int _topOffset = 1; _topOffset <= bottomSpace; _topOffset++)
                {
                    if (i - _topOffset < 0) break;
                    model.AddClip(modelWithOverhangOffset[i - _topOffset]);
                }

                var emptySolution = new PolygonSet(0);
                model.Execute(Clipper2Lib.ClipType.Union, emptySolution, Clipper2Lib.FillRule.NonZero);

                offsetModel[i] = GeometryExtensions.Smooth(emptySolution, simplifyDistance * 1e7);
            });

            return offsetModel;
        }
    }
}
