using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using App.Printers.Serialization;
using Microsoft.Extensions.Configuration;
using Printing.Models;
using Melvidor.Printers.Enums;
using Melvidor.Printers.Implementation;

namespace CustomPrinterStorage
{
	/// <summary>
	/// Reads and writes the user-defined printer list as XML at a file path taken from
	/// configuration, and filters out entries it cannot use.
	/// </summary>
	public class CustomPrinterStore : IPrinterSerializer
	{
		public CustomPrinterStore(IConfiguration configuration)
		{
			serializer = new XmlSerializer(typeof(CustomPrinters));
			// The directory comes from configuration, and the file name is combined onto it once.
			// Both stay fixed for the life of the store.
			directoryPath = configuration.GetValue<string>(StringResources.StringTable.GetMessage(34));
			filePath = Path.Combine(directoryPath, StringResources.StringTable.GetMessage(41320));
		}

		/// <summary>
		/// Always returns a non-null list. The file is rewritten in the finally block, even
		/// after the early return inside the using block, so it ends up holding only the entries
		/// that passed the filter. An existing file that could not be read is left untouched.
		/// </summary>
		public CustomPrinters Deserialize()
		{
			CustomPrinters customPrinters = new CustomPrinters();
			customPrinters.Printer = new List<CustomPrinter>();
			// Creating the directory first means the write in the finally block has somewhere to
			// go when the app runs for the first time.
			if (!Directory.Exists(directoryPath))
			{
				Directory.CreateDirectory(directoryPath);
			}
			// A missing file, unreadable file or malformed XML is caught with no message. The
			// caller then gets an empty list, which is written back to disk only when no file existed.
			bool keepExistingFile = false;
			try
			{
				using (StreamReader r = new StreamReader(filePath))
				{
					List<CustomPrinter> list = ((CustomPrinters)serializer.Deserialize(r)).Printer;
					// Drops invalid or built-in entries. Each kept entry keeps its order from the
					// file.
					customPrinters.Printer = (from a in list
					where this.IsValidCustomPrinter(a)
					select a).ToList<CustomPrinter>();
					return customPrinters;
				}
			}
			catch
			{
				keepExistingFile = File.Exists(filePath);
			}
			finally
			{
				if (!keepExistingFile)
				{
					this.Serialize(customPrinters);
				}
			}
			return customPrinters;
		}

		/// <summary>
		/// Rejects null entries and formats that don't parse or parse to the enum's default value.
		/// It also rejects ids that belong to built-in printers, so those never round-trip through
		/// the user file.
		/// </summary>
		private bool IsValidCustomPrinter(CustomPrinter printer)
		{
			ResinFileFormat resinFileFormat;
			// Enum.TryParse accepts names and numeric strings, so the numeric form written by
			// Serialize(List) parses back. For example, "2" becomes the member with value 2.
			return printer != null && Enum.TryParse<ResinFileFormat>(printer.Format, out resinFileFormat) && resinFileFormat != default(ResinFileFormat) && !SolviTecPrinterId.GetAllIds().Contains(printer.Id);
		}

		/// <summary>
		/// Overwrites the whole file. StreamWriter truncates any existing content.
		/// </summary>
		public void Serialize(CustomPrinters printers)
		{
			using (StreamWriter textWriter = new StreamWriter(filePath))
			{
				serializer.Serialize(textWriter, printers);
			}
		}

		/// <summary>
		/// Converts printer models into XML entries and replaces the file with them.
		/// </summary>
		public void Serialize(List<PrinterBase> printers)
		{
			CustomPrinters customPrinters = new CustomPrinters
			{
				Printer = printers.Select(delegate(PrinterBase p)
				{
					CustomPrinter customPrinter = new CustomPrinter();
					customPrinter.Id = p.Id.ToString();
					customPrinter.Name = p.Model.ToString();
					CustomPrinter customPrinter2 = customPrinter;
					CustomPrinterVolume customPrinterVolume = new CustomPrinterVolume();
					// Uses the invariant culture so a value such as 310.5 is written with a dot in
					// every locale.
					customPrinterVolume.X = p.BuildPlatform().X.ToString(CultureInfo.InvariantCulture);
					customPrinterVolume.Y = p.BuildPlatform().Y.ToString(CultureInfo.InvariantCulture);
					customPrinterVolume.Z = p.BuildPlatform().Z.ToString(CultureInfo.InvariantCulture);
					customPrinter2.Volume = customPrinterVolume;
					customPrinter.Resolution = new CustomPrinterResolution
					{
						X = p.ResinResolution().Width.ToString(),
						Y = p.ResinResolution().Height.ToString()
					};
					// Stores the enum as its numeric value rather than its name, for example "2".
					customPrinter.Format = ((int)p.ResinFormat()).ToString();
					return customPrinter;
				}).ToList<CustomPrinter>()
			};
			using (StreamWriter textWriter = new StreamWriter(filePath))
			{
				serializer.Serialize(textWriter, customPrinters);
			}
		}

		private readonly XmlSerializer serializer;

		private readonly string directoryPath;

		private readonly string filePath;
	}
}
