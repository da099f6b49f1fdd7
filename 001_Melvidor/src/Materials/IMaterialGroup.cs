using Melvidor.Configuration.Interfaces.Configurations;

namespace Materials
{
    /// <summary>
    /// A selectable material group, such as the inner or the external materials.
    /// </summary>
    public interface IMaterialGroup : IGuiElement
    {
    }
}
