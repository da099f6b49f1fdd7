using System;
using System.Collections.Generic;
using Melvidor.Classic.Configuration.Interfaces.Configurations;


namespace Melvidor.Classic.Configuration.Implementations.Configurations
{
	/// <summary>
	/// Represents the compound element for configuration purposes
	/// that implements the <see cref="IConfigurationElement{T}"/>
	/// interface. </summary>
	/// <typeparam name="T">
	/// Type of the object that represents an element contained into a configuration branch.
	/// </typeparam>
	[Serializable]
	public abstract class ConfigurationElement<T>
		: GuiElement
		, IConfigurationElement<T>
	{
		/// <summary>
		/// Returns a list of all internal collections for a configuration item. </summary>
		public ICollection<T> Elements { get; private set; }


		/// <summary>
		/// Instantiates a new object with the specified
		/// parameter as its id and name, which isn't flagged as default.
		/// </summary>
		/// <param name="nameId">
		/// String representation of the item's Id and Name.</param>
		protected ConfigurationElement (string nameId) : this(nameId, nameId) { }

		/// <summary>
		/// Instantiates a new object with the specified id and name
		/// for the configuration item. This instance is not flagged as default.
		/// </summary>
		/// <param name="id">Id of the configuration item.</param>
		/// <param name="name">Name of the configuration item.</param>
		protected ConfigurationElement (string id, string name) : this(id, name, false) { }

		///===================================================================================
		/// <summary>
		/// Instantiates a new object with the specified parameters
		/// for the configuration item that implements the
		/// <see cref="IConfigurationElement{T}" /> interface.
		/// </summary>
		/// <param name="id"> Id of the configuration item. </param>
		/// <param name="name"> Name of the configuration item. </param>
		/// <param name="isDefault">
		/// A boolean value that indicates whether
		/// the configuration item is the default one or not.
		/// </param>
		protected ConfigurationElement (string id, string name, bool isDefault) : base (id, name, isDefault) { Elements = new List<T> (); }
	}
}
