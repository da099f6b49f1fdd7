/*
 * A printer configuration element whose children are printing profiles, as typed by the generic
 * base. Its one addition to the base is a settable IsLoadedFromXml flag.
 */
using Melvidor.Configuration.Interfaces.Configurations;
using System;

namespace Melvidor.Configuration.Implementations.Configurations;

[Serializable]
public class Printer : ConfigurationElement<IPrintingProfile>, IPrinter, IConfigurationElement<IPrintingProfile>, IGuiElement
{
    private bool isLoadedFromXml;
    public Printer(string nameId)
        : base(nameId)
    {
    }

    public Printer(string id, string name)
        : base(id, name)
    {
    }

    public Printer(string id, string name, bool isDefault)
        : base(id, name, isDefault)
    {
    }

    /// <summary>
    /// Returns Id rather than the display name, so printers show their identifier wherever they are
    /// converted to text.
    /// </summary>
    public override string ToString()
    {
        return Id;
    }

	public bool IsLoadedFromXml
    {
        get { return this.isLoadedFromXml; }
        set { this.isLoadedFromXml = value; }
    }
}
