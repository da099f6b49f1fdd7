/*
 * Pixel width and height of a custom printer, kept as strings under "x" and "y". The store fills
 * them with ResinResolution's Width and Height converted by ToString.
 */
using System.Xml.Serialization;

namespace Melvidor.Printers.Implementation
{
	[System.Xml.Serialization.XmlRoot(ElementName = "resolution")]
	public class CustomPrinterResolution
	{
		[System.Xml.Serialization.XmlElement(ElementName = "x")]
		public string X
		{
			get
			{
				return this.x;
			}
			set
			{
				this.x = value;
			}
		}

		[System.Xml.Serialization.XmlElement(ElementName = "y")]
		public string Y
		{
			get
			{
				return this.y;
			}
			set
			{
				this.y = value;
			}
		}

		private string x;

		private string y;
	}
}
