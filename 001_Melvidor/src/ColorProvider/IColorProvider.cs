/*
 * Contract that exposes a single read-only Colors object.
 */
using Melvidor.State.Implementations;

namespace ColorProvider
{
    public interface IColorProvider
    {
        Colors Colors { get; }
    }
}
