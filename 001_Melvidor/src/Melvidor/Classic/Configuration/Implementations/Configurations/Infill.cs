using System;
using Melvidor.Classic.Configuration.Interfaces.Configurations;


namespace Melvidor.Classic.Configuration.Implementations.Configurations
{
	/// <summary>
	/// Represents the infill configuration element into the GUI. </summary>
	[Serializable]
	public class Infill
		: GuiElement
		, IInfill
	{
		/// <summary>
		/// Gets or sets the current configuration instance. </summary>
		public global::Melvidor.Classic.Configuration.Configuration Configuration { get; internal set; }


		/// <summary>
		/// Instantiates a new object of type <see cref="Infill" />
		/// which is not added to the configuration file.
		/// </summary>
		/// <param name="nameId">
		/// String representation of the infill element.
		/// </param>
		public Infill (string nameId)
			: base(nameId) { }


		/// <summary>
		/// Instantiates a new object of type <see cref="Infill" />
		/// which is not added to the configuration file.
		/// </summary>
		/// <param name="id">
		/// Id of the element. </param>
		/// <param name="name">
		/// Name of the element. </param>
		public Infill (string id, string name)
			: base(id, name) { }


		/// <summary>
		/// Instantiates a new object of type <see cref="Infill" />
		/// which is not added to the configuration file.
		/// </summary>
		/// <param name="id">
		/// Id of the element. </param>
		/// <param name="name">
		/// Name of the element. </param>
		/// <param name="isDefault">
		/// Flag whether the element is default or not. </param>
		public Infill (string id, string name, bool isDefault)
			: base(id, name, isDefault) { }


		/// <summary>
		/// Instantiates a new object of type <see cref="Infill" />
		/// which is not added to the configuration file.
		/// </summary>
		/// <param name="id">
		/// Id of the element. </param>
		/// <param name="name">
		/// Name of the element. </param>
		/// <param name="isDefault">
		/// Flag whether the element is default or not. </param>
		/// <param name="configuration">
		/// Instance that contains the current element within its collection.
		/// </param>
		public Infill (string id, string name, bool isDefault, global::Melvidor.Classic.Configuration.Configuration configuration)
			: base(id, name, isDefault) { Configuration = configuration; }


		/// <summary>
		/// Converts the string value via the <see cref="GuiElement.Id" /> parameter. </summary>
		/// <returns>String value associated with <see cref="GuiElement.Id" />.</returns>
		public override string ToString ()
		{
			// Returns Id rather than Name, so anything that shows this element through ToString,
			// such as a list or combo box, displays the id. A null Id gives null. The
			// Configuration reference is set only by the four-argument constructor or internal
			// code; the other constructors leave it null.
			return Id;
		}
	}
}
