/*
 * Declares a configuration tree of GUI elements. Each level is an IGuiElement with an id, a name,
 * a default flag and int and byte conversions, and IConfigurationElement<T> gives its children.
 * The chain runs from printer to printing profiles, nozzle diameters, layer thicknesses and
 * qualities. A Legacy IPrintingProfile leaves out the nozzle level and holds layer thicknesses
 * directly.
 */
namespace Melvidor.Configuration.Interfaces.Configurations
{
	/// <summary>
	/// Elements is get-only, so children are reached through the collection the implementation
	/// returns.
	/// </summary>
	public interface IConfigurationElement<T>
	{
		System.Collections.Generic.ICollection<T> Elements
		{
			get;
		}
	}
}

namespace Melvidor.Configuration.Interfaces.Configurations
{
	public interface IGuiElement
	{
		string Id
		{
			get;
		}

		string Name
		{
			get;
		}

		bool IsDefault
		{
			get;
		}

		/// <summary>
		/// The int and byte forms are separate; nothing here says how an int outside 0 to 255 maps
		/// to a byte.
		/// </summary>
		int ToInt();

		byte ToByte();
	}
}

namespace Melvidor.Configuration.Interfaces.Configurations
{
	public interface IInfill : IGuiElement
	{
		Configuration Configuration
		{
			get;
		}

		ResinConfiguration ResinConfiguration
		{
			get;
		}
	}
}

namespace Melvidor.Configuration.Interfaces.Configurations
{
	public interface ILayerThickness : IConfigurationElement<IQuality>, IGuiElement
	{
		float ToFloat();

		float ToResinFloat();
	}
}

namespace Melvidor.Configuration.Interfaces.Configurations
{
	public interface INozzleDiameter : IConfigurationElement<ILayerThickness>, IGuiElement
	{
		float ToFloat();
	}
}

namespace Melvidor.Configuration.Interfaces.Configurations
{
	public interface IPrinter : IConfigurationElement<IPrintingProfile>, IGuiElement
	{
		/// <summary>
		/// This is the only settable member in these configuration interfaces.
		/// </summary>
		bool IsLoadedFromXml
		{
			get;
			set;
		}
	}
}

namespace Melvidor.Configuration.Interfaces.Configurations
{
	public interface IPrintingProfile : IConfigurationElement<INozzleDiameter>, IGuiElement
	{
		string ShortName
		{
			get;
		}

		double Weight
		{
			get;
		}

		string SupportId
		{
			get;
		}

		double SupportWeight
		{
			get;
		}

		bool IsMetal
		{
			get;
		}

		bool IsDual
		{
			get;
		}

		bool IsExternal
		{
			get;
		}
	}
}

namespace Melvidor.Configuration.Legacy
{
	/// <summary>
	/// Shares its name with the IPrintingProfile above, so code that sees both namespaces must
	/// qualify it.
	/// </summary>
	public interface IPrintingProfile : Melvidor.Configuration.Interfaces.Configurations.IConfigurationElement<Melvidor.Configuration.Interfaces.Configurations.ILayerThickness>, Melvidor.Configuration.Interfaces.Configurations.IGuiElement
	{
		string ShortName
		{
			get;
		}

		double Weight
		{
			get;
		}

		string SupportId
		{
			get;
		}

		double SupportWeight
		{
			get;
		}
	}
}
