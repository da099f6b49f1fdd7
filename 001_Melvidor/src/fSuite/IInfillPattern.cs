using Melvidor.Configuration.Interfaces.Configurations;

namespace fSuite
{
    /// <summary>
    /// A selectable infill pattern.
    /// </summary>
    public interface IInfillPattern : IGuiElement
    {
    }
}
