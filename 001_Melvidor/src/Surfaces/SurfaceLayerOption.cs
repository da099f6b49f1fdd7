using Melvidor.Configuration.Interfaces.Configurations;

namespace Surfaces
{
    /// <summary>
    /// A selectable count of top or bottom surface layers.
    /// </summary>
    public interface SurfaceLayerOption : IGuiElement
    {
    }
}
