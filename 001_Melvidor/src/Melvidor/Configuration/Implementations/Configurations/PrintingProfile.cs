/*
 * A printing-profile configuration element whose children are nozzle diameters. It stores a short
 * name, a weight, a support id, a support weight and a metal flag, and these can only be set
 * through the constructor overloads. Two computed flags read the leading segment of Id, the part
 * before the first underscore. IsDual compares that segment with SupportId, and IsExternal parses
 * it as an integer.
 */
using Melvidor.Configuration.Interfaces.Configurations;
using System;

namespace Melvidor.Configuration.Implementations.Configurations;

[Serializable]
public class PrintingProfile : ConfigurationElement<INozzleDiameter>, IPrintingProfile, IConfigurationElement<INozzleDiameter>, IGuiElement
{
    private string shortName;

    private double weight;

    private string supportId;

    private double supportWeight;

    private bool isMetal;

    public string ShortName
    {
        get { return this.shortName; }
        private set { this.shortName = value; }
    }

	public double Weight
    {
        get { return this.weight; }
        private set { this.weight = value; }
    }

	public string SupportId
    {
        get { return this.supportId; }
        private set { this.supportId = value; }
    }

	public double SupportWeight
    {
        get { return this.supportWeight; }
        private set { this.supportWeight = value; }
    }

	public bool IsMetal
    {
        get { return this.isMetal; }
        private set { this.isMetal = value; }
    }

	/// <summary>
	/// True only when SupportId is non-blank and differs from Id's leading segment. With Id
	/// "12_abc", a SupportId of "15" gives true, while "12", null or whitespace gives false.
	/// </summary>
	public bool IsDual => !string.IsNullOrWhiteSpace(SupportId) && SupportId != base.Id.Split('_')[0];

	/// <summary>
	/// Parses Id's leading segment and compares it with 100. "150_x" gives true and "100_x" gives
	/// false. A segment that is not an integer makes int.Parse throw a FormatException.
	/// </summary>
	public bool IsExternal => int.Parse(base.Id.Split('_')[0]) > 100;

	public PrintingProfile(string nameId)
        : base(nameId)
    {
    }

    public PrintingProfile(string id, string name)
        : base(id, name)
    {
    }

    /// <summary>
    /// This overload always passes isDefault as false, and it leaves ShortName, SupportId and
    /// IsMetal unset.
    /// </summary>
    public PrintingProfile(string id, string name, double weight)
        : base(id, name, false)
    {
        Weight = weight;
    }

    public PrintingProfile(string id, string name, double weight, bool isDefault, bool isMetal)
        : base(id, name, isDefault)
    {
        Weight = weight;
        IsMetal = isMetal;
    }

    public PrintingProfile(string id, string name, string shortName, double weight, bool isDefault)
        : base(id, name, isDefault)
    {
        ShortName = shortName;
        Weight = weight;
    }

    public PrintingProfile(string id, string name, string shortName, double weight, bool isDefault, bool isMetal)
        : base(id, name, isDefault)
    {
        ShortName = shortName;
        Weight = weight;
        IsMetal = isMetal;
    }

    /// <summary>
    /// The only overload that sets SupportId, so IsDual can be true only for profiles built through
    /// it.
    /// </summary>
    public PrintingProfile(string id, string name, double weight, string supportId, double supportWeight, bool isDefault, bool isMetal)
        : base(id, name, isDefault)
    {
        Weight = weight;
        SupportId = supportId;
        SupportWeight = supportWeight;
        IsMetal = isMetal;
    }

    public override string ToString()
    {
        return Id;
    }
}
