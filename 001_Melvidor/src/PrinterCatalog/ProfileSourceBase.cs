/*
 * Abstract source of printer profiles: subclasses supply listing and lookup by name or id, while
 * the base keeps an externally set profile list and answers hardware-variant queries against it.
 * The injected factory builds profiles from printer models, and the create and remove members
 * throw NotSupportedException unless overridden.
 */
using PrinterFactories;
using PrinterDefinitions;
using Printing.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Printers.Enums;

namespace PrinterCatalog
{
	public abstract class ProfileSourceBase
	{
		protected IPrinterFactory Registry;

		/// <summary>
		/// Null until SetPrinterProfiles runs, so FindVariant and HasVariant need that call first;
		/// the caller's list reference is stored as is, so later changes to it show here.
		/// </summary>
		private List<PrinterBase> printerProfiles;

		protected ProfileSourceBase(IPrinterFactory registry)
		{
			Registry = registry;
		}

		public abstract List<PrinterBase> ListProfiles();

		public abstract PrinterBase FindProfileByName(string name);

		public abstract PrinterBase FindProfileById(string id);

		public List<PrinterBase> GetPrinterProfiles()
		{
			return printerProfiles;
		}

		public void SetPrinterProfiles(List<PrinterBase> profiles)
		{
			printerProfiles = profiles;
		}

		public PrinterBase GetProfileForModel(PrinterModel model)
		{
			return Registry.CreateFromPrinterModel(model);
		}

		public PrinterDefinition FindVariant(HardwareVersion hardwareVersion)
		{
			// Returns the first match in list order, or null; a profile reached before the match
			// that is not a PrinterDefinition makes Cast throw.
			return GetPrinterProfiles().Cast<PrinterDefinition>().FirstOrDefault((PrinterDefinition p) => p.HardwareVersion == hardwareVersion);
		}

		public bool HasVariant(HardwareVersion hardwareVersion)
		{
			// Unlike FindVariant, this checks each PrinterBase without casting.
			return GetPrinterProfiles().Any((PrinterBase p) => p.HardwareVersion == hardwareVersion);
		}

		public virtual PrinterBase CreateProfile(Guid id, string name, float sizeX, float sizeY, float sizeZ, int resolutionX, int resolutionY, ResinFileFormat fileFormat)
		{
			throw new NotSupportedException(StringResources.StringTable.GetMessage(47452));
		}

		public virtual PrinterBase CreateProfile(string id, string name, string sizeX, string sizeY, string sizeZ, string resolutionX, string resolutionY, string fileFormat)
		{
			throw new NotSupportedException(StringResources.StringTable.GetMessage(47452));
		}

		public virtual void RemoveProfile(Guid id)
		{
			throw new NotSupportedException(StringResources.StringTable.GetMessage(47452));
		}
	}
}
