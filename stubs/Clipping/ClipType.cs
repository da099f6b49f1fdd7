// Stand-in for the clipping library's fill rule in its Clipper2 form (FillRule), under the name
// the program calls it by: which regions of overlapping paths count as inside.
namespace PolyFillType
{
    public enum ClipType
    {
        EvenOdd = 0,
        NonZero = 1,
        Positive = 2,
        Negative = 3,
    }
}
