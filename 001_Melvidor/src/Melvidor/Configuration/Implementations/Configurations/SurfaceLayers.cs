/*
 * A surface-layer option built on GuiElement, not on a configuration-element base. It takes an id,
 * a name and a default flag, and ToString returns Id.
 */
using Melvidor.Configuration.Interfaces.Configurations;
using Surfaces;
using System;

namespace Melvidor.Configuration.Implementations.Configurations;

[Serializable]
public class SurfaceLayers : GuiElement, SurfaceLayerOption, IGuiElement
{
    public SurfaceLayers(string id, string name, bool isDefault)
        : base(id, name, isDefault)
    {
    }

    public override string ToString()
    {
        return Id;
    }
}
