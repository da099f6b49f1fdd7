/*
 * A quality configuration element whose children are infill settings. It adds nothing to the base
 * beyond its constructors and a ToString that returns Id.
 */
using Melvidor.Configuration.Interfaces.Configurations;
using System;

namespace Melvidor.Configuration.Implementations.Configurations;

[Serializable]
public class Quality : ConfigurationElement<IInfill>, IQuality, IConfigurationElement<IInfill>, IGuiElement
{
    public Quality(string nameId)
        : base(nameId)
    {
    }

    public Quality(string id, string name)
        : base(id, name)
    {
    }

    public Quality(string id, string name, bool isDefault)
        : base(id, name, isDefault)
    {
    }

    public override string ToString()
    {
        return Id;
    }
}
