/*
 * Declares the configuration tree: a printing profile holds nozzle diameters, each diameter holds
 * layer thicknesses, and each thickness holds qualities.
 */
using System.Collections.Generic;

namespace Melvidor.Classic.Configuration.Interfaces.Configurations
{
    public interface IConfigurationElement<T>
    {
        ICollection<T> Elements { get; }
    }

    /// <summary>
    /// The shared base gives every level an id, a display name, a default flag and integer and byte
    /// forms.
    /// </summary>
    public interface IGuiElement
    {
        string Id { get; }

        string Name { get; }

        bool IsDefault { get; }

        int ToInt();

        byte ToByte();
    }

    public interface IInfill : IGuiElement
    {
        Configuration Configuration { get; }
    }

    /// <summary>
    /// Combines a quality collection with two float readings, a plain one and a resin one.
    /// </summary>
    public interface ILayerThickness : IConfigurationElement<IQuality>, IGuiElement
    {
        float ToFloat();

        float ToResinFloat();
    }

    public interface INozzleDiameter : IConfigurationElement<ILayerThickness>, IGuiElement
    {
        float ToFloat();
    }

    /// <summary>
    /// Adds a short name, a weight and a separate support id and weight to the nozzle-diameter
    /// collection.
    /// </summary>
    public interface IPrintingProfile : IConfigurationElement<INozzleDiameter>, IGuiElement
    {
        string ShortName { get; }

        double Weight { get; }

        string SupportId { get; }

        double SupportWeight { get; }
    }
}
