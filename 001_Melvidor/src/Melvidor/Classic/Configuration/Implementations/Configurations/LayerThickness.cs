using System;
using Melvidor.Classic.Configuration.Interfaces.Configurations;


namespace Melvidor.Classic.Configuration.Implementations.Configurations
{
	/// <summary>
	/// Represents the layer thickness configuration element into the GUI. </summary>
	[Serializable]
	public class LayerThickness
		: ConfigurationElement<IQuality>
		, ILayerThickness
	{
		/// <summary>
		/// Instantiates a new <see cref="LayerThickness"/> object
		/// with the specified parameter as its id and name, which is
		/// not flagged as default. This configuration item hasn't
		/// been added to the configuration file yet.
		/// </summary>
		/// <param name="nameId">Name / id of the configuration item.</param>
		public LayerThickness (string nameId) : base(nameId) { }

		/// <summary>
		/// Instantiates a new <see cref="LayerThickness"/> object
		/// with the specified parameter as its id and name.
		/// This configuration item hasn't been added to the configuration file yet.
		/// </summary>
		/// <param name="id">Id of the configuration item.</param>
		/// <param name="name">Name of the configuration item.</param>
		public LayerThickness (string id, string name) : base(id, name) { }

		/// <summary>
		/// Instantiates a new <see cref="LayerThickness"/> object
		/// with the specified parameters as its configuration values.
		/// This configuration item hasn't been added to the configuration file yet.
		/// </summary>
		/// <param name="id">Id associated with the current configuration item.</param>
		/// <param name="name">Name associated with the current configuration item.</param>
		/// <param name="isDefault">Flag whether this configuration item is the default one or not.</param>
		public LayerThickness (string id, string name, bool isDefault) : base(id, name, isDefault) { }


		/// <summary>
		/// Converts the <see cref="GuiElement.Id" />
		/// parameter into its float representation.
		/// </summary>
		/// <returns>The corresponding float value.</returns>
		public float ToFloat ()
		{
			// The Id prefix is read as hundredths: "20_x" gives 0.2. Because ToByte stops at 255,
			// the largest result is 2.55, and an unparsable Id gives 0.
			return ToByte() / 100f;
		}

		/// <summary>
		/// Converts the <see cref="GuiElement.Id" />
		/// parameter into its Resin's float representation.
		/// </summary>
		/// <returns>The corresponding float value.</returns>
		public float ToResinFloat ()
		{
			// One tenth of ToFloat, so "20" gives 0.02 and the range is 0 to 0.255.
			return ToFloat() / 10f;
		}

		/// <summary>
		/// Returns the name of this instance. </summary>
		/// <returns>The name of this instance.</returns>
		public override string ToString ()
		{
			// Returns Id rather than Name, so anything that shows this element through ToString
			// displays the id.
			return Id;
		}
	}
}
