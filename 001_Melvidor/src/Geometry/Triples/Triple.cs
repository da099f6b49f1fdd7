/*
 * Groups three integers as mutable public fields, with no behavior or checks.
 */
namespace Geometry.Triples;

public struct Triple
{
    public int First;
    public int Second;
    public int Third;
}
