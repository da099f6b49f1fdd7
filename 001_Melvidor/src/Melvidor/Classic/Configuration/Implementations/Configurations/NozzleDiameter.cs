using System;
using ILayerThickness = Melvidor.Classic.Configuration.Interfaces.Configurations.ILayerThickness;
using INozzleDiameter = Melvidor.Classic.Configuration.Interfaces.Configurations.INozzleDiameter;


namespace Melvidor.Classic.Configuration.Implementations.Configurations
{
	/// <summary>
	/// Represents the nozzle diameter configuration element into the GUI. </summary>
	[Serializable]
	public class NozzleDiameter
		: ConfigurationElement<ILayerThickness>
		, INozzleDiameter
	{
		/// <summary>
		/// Instantiates a new <see cref="NozzleDiameter"/> object
		/// with the specified parameter as its id and name, which is
		/// not flagged as default. This configuration item hasn't
		/// been added to the configuration file yet.
		/// </summary>
		/// <param name="nameId">Name / id of the configuration item.</param>
		public NozzleDiameter (string nameId) : base(nameId) { }

		/// <summary>
		/// Instantiates a new <see cref="NozzleDiameter"/> object
		/// with the specified parameter as its id and name.
		/// This configuration item hasn't been added to the configuration file yet.
		/// </summary>
		/// <param name="id">Id of the configuration item.</param>
		/// <param name="name">Name of the configuration item.</param>
		public NozzleDiameter (string id, string name) : base(id, name) { }

		/// <summary>
		/// Instantiates a new <see cref="NozzleDiameter"/> object
		/// with the specified parameters as its configuration values.
		/// This configuration item hasn't been added to the configuration file yet.
		/// </summary>
		/// <param name="id">Id associated with the current configuration item.</param>
		/// <param name="name">Name associated with the current configuration item.</param>
		/// <param name="isDefault">Flag whether this configuration item is the default one or not.</param>
		public NozzleDiameter (string id, string name, bool isDefault) : base(id, name, isDefault) { }


		/// <summary>
		/// Converts the <see cref="GuiElement.Id" />
		/// parameter into its float representation.
		/// </summary>
		/// <returns>The corresponding float value.</returns>
		public float ToFloat ()
		{
			// Same hundredths reading as LayerThickness: "40" gives 0.4. The result is capped at
			// 2.55 by the byte parse, and an unparsable Id gives 0.
			return ToByte() / 100f;
		}

		/// <summary>
		/// Returns the Id of this instance. </summary>
		/// <returns>The Id of this instance.</returns>
		public override string ToString ()
		{
			// Returns Id rather than Name, so anything that shows this element through ToString
			// displays the id.
			return Id;
		}
	}
}
