using System;
using System.Collections.Generic;
using IPrinter = Melvidor.Classic.Configuration.Interfaces.Configurations.IPrinter;


namespace Melvidor.Classic.Configuration.Implementations.Configurations
{
	/// <summary>
	/// Represents the current GUI configuration file. </summary>
	[Serializable]
	public class Configuration
		: PrinterCatalog
		, Melvidor.Classic.Configuration.Interfaces.Configurations.IConfigurationElement<IPrinter>
	{
		///===================================================================================
		/// <summary>
		/// Returns an instance of <see cref="PrinterCatalog"/>.
		/// This provides the singleton instance resolution of
		/// the lazy initialized <see cref="Configuration"/> object.
		/// </summary>
		/// <returns> An instance of <see cref="PrinterCatalog"/>.</returns>
		public static PrinterCatalog Instance
		{
			// The first read runs the factory. Every later read returns that same object, typed as
			// the base PrinterCatalog.
			get { return Lazy.Value; }
		}


		/// <summary>
		/// Gets or sets the collection of all printers obtained from the configuration file. </summary>
		public ICollection<IPrinter> Elements { get; private set; }

		///===================================================================================
		/// <summary>
		/// Instantiates a new object of type <see cref="Configuration"/>.
		/// This constructor is intended to be private for the singleton
		/// pattern purposes.
		/// </summary>
		private Configuration ()
		{
			// The printer list starts empty. The private setter fixes which list is used, but
			// callers can still add and remove through ICollection.
			Elements = new List<IPrinter>();
		}


		/// <summary>
		/// Instance of the <see cref="Configuration" /> lazy object. </summary>
		private static readonly Lazy<PrinterCatalog> Lazy;


		///===================================================================================
		/// <summary>
		/// Initializes the <see cref="Configuration"/> lazy object,
		/// which in fact implements the singleton pattern for this class.
		/// This feature is thread-safe.
		/// </summary>
		static Configuration ()
		{
			// A Lazy built from just a factory runs in ExecutionAndPublication mode, so concurrent
			// first reads of Instance still create a single Configuration. The lambda sits inside
			// the class, which lets it reach the private constructor.
			Lazy = new Lazy<PrinterCatalog>(() => new Configuration());
		}
	}
}
