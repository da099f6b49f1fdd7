using System;


namespace Melvidor.Classic.Configuration.Implementations.Configurations
{
	/// <summary>
	/// Represents the infill pattern configuration element into the GUI. </summary>
	[Serializable]
	public class InfillPattern
		: GuiElement
		, IInfillPatternItem
	{
		/// <summary>
		/// Instantiates a new object of type <see cref="InfillPattern"/>
		/// which is not added to the configuration file.
		/// </summary>
		/// <param name="nameId">
		/// String representation of the infill pattern element. </param>
		public InfillPattern (string nameId)
			: base(nameId) { }


		/// <summary>
		/// Instantiates a new object of type <see cref="InfillPattern"/>
		/// which is not added to the configuration file.
		/// </summary>
		/// <param name="id">
		/// Id of the element. </param>
		/// <param name="name">
		/// Name of the element. </param>
		public InfillPattern (string id, string name)
			: base(id, name) { }


		/// <summary>
		/// Instantiates a new object of type <see cref="InfillPattern"/>
		/// which is not added to the configuration file.
		/// </summary>
		/// <param name="id">
		/// Id of the element. </param>
		/// <param name="name">
		/// Name of the element. </param>
		/// <param name="isDefault">
		/// Flag whether the element is default or not. </param>
		public InfillPattern (string id, string name, bool isDefault)
			: base(id, name, isDefault) { }


		/// <summary>
		/// Converts the string value via the <see cref="GuiElement.Id" /> parameter. </summary>
		/// <returns>String value associated with <see cref="GuiElement.Id" />.</returns>
		public override string ToString ()
		{
			// Returns Id rather than Name, so anything that shows this pattern through ToString,
			// such as a list or combo box, displays the id. A null Id gives null.
			return Id;
		}
	}
}
