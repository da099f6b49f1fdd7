using System.Collections.Generic;

namespace Melvidor.Classic.Configuration.Interfaces.Configurations
{
    /// <summary>
    /// A printer of the Classic catalog, whose children are printing profiles.
    /// </summary>
    public interface IPrinter : IConfigurationElement<IPrintingProfile>, IGuiElement
    {
    }

    /// <summary>
    /// A print quality under a layer thickness, whose children are infills.
    /// </summary>
    public interface IQuality : IConfigurationElement<IInfill>, IGuiElement
    {
    }

    /// <summary>
    /// A selectable count of top or bottom surface layers.
    /// </summary>
    public interface SurfaceLayerOption : IGuiElement
    {
    }
}

namespace Melvidor.Classic.Configuration
{
    /// <summary>
    /// A selectable infill pattern.
    /// </summary>
    public interface IInfillPatternItem : Interfaces.Configurations.IGuiElement
    {
    }

    /// <summary>
    /// The Classic printers' catalog as its readers see it: the root of its tree.
    /// </summary>
    public interface PrinterCatalog : Interfaces.Configurations.IConfigurationElement<Interfaces.Configurations.IPrinter>
    {
    }
}

namespace LegacyMaterials
{
    /// <summary>
    /// A selectable material group of the Classic settings.
    /// </summary>
    public interface ILegacyMaterialGroup : Melvidor.Classic.Configuration.Interfaces.Configurations.IGuiElement
    {
    }
}
