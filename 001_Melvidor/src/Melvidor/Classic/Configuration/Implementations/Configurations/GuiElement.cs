using System;
using Melvidor.Classic.Configuration.Interfaces.Configurations;


namespace Melvidor.Classic.Configuration.Implementations.Configurations
{
	/// <summary>
	/// Represents a basic configuration element.
	/// Implements the <see cref="IGuiElement"/> interface. </summary>
	[Serializable]
	public abstract class GuiElement
		: IGuiElement
	{
		/// <summary>
		/// Gets or sets the configuration item id reference. </summary>
		public string Id { get; private set; }

		/// <summary>
		/// Gets or sets the configuration item name reference. </summary>
		public string Name { get; private set; }
		
		/// <summary>
		/// Gets or sets a boolean value indicating whether
		/// the gui element is the default one or not. </summary>
		public bool IsDefault { get; private set; }
		

		/// <summary>
		/// Instantiates a new object with the specified
		/// parameter as its id and name, which is not flagged as default.
		/// </summary>
		/// <param name="nameId">
		/// String representation of the item's Id and Name.</param>
		protected GuiElement (string nameId) : this(nameId, nameId, false) { }

		/// <summary>
		/// Instantiates a new object with the specified id and name
		/// for the configuration item. This instance is not flagged as default.
		/// </summary>
		/// <param name="id">Id of the configuration item.</param>
		/// <param name="name">Name of the configuration item.</param>
		protected GuiElement (string id, string name) : this(id, name, false) { }

		///===================================================================================
		/// <summary>
		/// Instantiates a new object with the specified parameters
		/// for the configuration item that implements the
		/// <see cref="IGuiElement" /> interface.
		/// </summary>
		/// <param name="id"> Id of the configuration item. </param>
		/// <param name="name"> Name of the configuration item. </param>
		/// <param name="isDefault">
		/// A boolean value that indicates whether
		/// the configuration item is the default one or not.
		/// </param>
		protected GuiElement (string id, string name, bool isDefault)
		{
			// Values are stored unchecked. After construction they can only change inside this
			// class.
			Id = id;
			Name = name;
			IsDefault = isDefault;
		}
		
		/// <summary>
		/// Casts the current instance's Id property to an integer.
		/// </summary>
		/// <returns>The parsed integer value of the Id property.</returns>
		public int ToInt ()
		{
			// A failed parse leaves n at 0, so a non-numeric or null Id returns 0, the same as an
			// Id of "0". Leading or trailing spaces and a sign are accepted.
			int.TryParse(Id, out var n);
			return n;
		}

		/// <summary>
		/// Casts the current instance's Id property to a byte.
		/// </summary>
		/// <returns>The parsed byte value of the Id property.</returns>
		public byte ToByte ()
		{
			// Only the text before the first underscore is parsed, so "20_fine" gives 20. A prefix
			// that is not numeric or falls outside 0..255 (e.g. "300_x") gives 0. A null Id throws
			// here at Split, unlike ToInt.
			byte.TryParse(Id.Split('_')[0], out var b);
			return b;
		}
	}
}
