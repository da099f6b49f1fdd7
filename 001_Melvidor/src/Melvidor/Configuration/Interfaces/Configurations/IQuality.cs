namespace Melvidor.Configuration.Interfaces.Configurations
{
    /// <summary>
    /// A print quality under a layer thickness, whose children are infills.
    /// </summary>
    public interface IQuality : IConfigurationElement<IInfill>, IGuiElement
    {
    }
}
