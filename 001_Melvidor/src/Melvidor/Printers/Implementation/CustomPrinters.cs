/*
 * Root "printers" element. XmlElement on the list places each "printer" entry directly under the
 * root, with no wrapping list element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melvidor.Printers.Implementation
{
	[System.Xml.Serialization.XmlRoot(ElementName = "printers")]
	public class CustomPrinters
	{
		[System.Xml.Serialization.XmlElement(ElementName = "printer")]
		public List<CustomPrinter> Printer
		{
			get
			{
				return this.printer;
			}
			set
			{
				this.printer = value;
			}
		}

		private List<CustomPrinter> printer;
	}
}
