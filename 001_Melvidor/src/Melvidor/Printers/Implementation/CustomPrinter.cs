/*
 * XML shape of one user-defined printer, written as a "printer" element with id, name, volume,
 * resolution and format children. CustomPrinterStore fills these from PrinterBase objects when
 * saving and reads them back when loading.
 */
using System.Xml.Serialization;

namespace Melvidor.Printers.Implementation
{
	[System.Xml.Serialization.XmlRoot(ElementName = "printer")]
	public class CustomPrinter
	{
		[System.Xml.Serialization.XmlElement(ElementName = "id")]
		public string Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		[System.Xml.Serialization.XmlElement(ElementName = "name")]
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		[System.Xml.Serialization.XmlElement(ElementName = "volume")]
		public CustomPrinterVolume Volume
		{
			get
			{
				return this.volume;
			}
			set
			{
				this.volume = value;
			}
		}

		[System.Xml.Serialization.XmlElement(ElementName = "resolution")]
		public CustomPrinterResolution Resolution
		{
			get
			{
				return this.resolution;
			}
			set
			{
				this.resolution = value;
			}
		}

		/// <summary>
		/// Holds the ResinFileFormat as its integer text. On load the store drops an entry if this
		/// text does not parse to a non-default ResinFileFormat, or if its Id is a built-in printer
		/// id.
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "format")]
		public string Format
		{
			get
			{
				return this.format;
			}
			set
			{
				this.format = value;
			}
		}

		private string id;

		private string name;

		private CustomPrinterVolume volume;

		private CustomPrinterResolution resolution;

		private string format;
	}
}
