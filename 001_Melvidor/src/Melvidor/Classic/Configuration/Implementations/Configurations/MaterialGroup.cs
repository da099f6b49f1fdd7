using System;


namespace Melvidor.Classic.Configuration.Implementations.Configurations
{
	/// <summary>
	/// Represents the material group configuration element into the GUI. </summary>
	[Serializable]
	public class MaterialGroup
		: GuiElement
		, LegacyMaterials.ILegacyMaterialGroup
	{
		/// <summary>
		/// Instantiates a new <see cref="MaterialGroup"/> object
		/// with the specified parameters as its configuration values.
		/// This configuration item hasn't been added to the configuration file yet.
		/// </summary>
		/// <param name="id">Id associated with the current configuration item.</param>
		/// <param name="name">Name associated with the current configuration item.</param>
		/// <param name="isDefault">Flag whether this configuration item is the default one or not.</param>
		public MaterialGroup (string id, string name, bool isDefault) : base(id, name, isDefault) { }


		/// <summary>
		/// Returns the name of this instance. </summary>
		/// <returns>The name of this instance.</returns>
		public override string ToString ()
		{
			// Returns Id rather than Name, so anything that shows this group through ToString
			// displays the id.
			return Id;
		}
		
		/// <summary>
		/// Converts the <see cref="GuiElement.Id" />
		/// parameter into its int representation.
		/// </summary>
		/// <returns>The corresponding int value.</returns>
		public new int ToInt ()
		{
			// `new` hides GuiElement.ToInt, so the call is chosen by the static type. Through a
			// MaterialGroup reference, int.Parse throws on a non-numeric, null or out-of-range Id.
			// Through a GuiElement reference, the base version returns 0 instead.
			return int.Parse(Id);
		}
	}
}
