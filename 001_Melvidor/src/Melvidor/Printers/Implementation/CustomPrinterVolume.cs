/*
 * Build volume of a custom printer as x, y and z strings. The store writes BuildPlatform values
 * with the invariant culture, so a 310 by 310 by 300 platform is saved as "310", "310" and "300"
 * whatever the user's locale.
 */
using System.Xml.Serialization;

namespace Melvidor.Printers.Implementation
{
	[System.Xml.Serialization.XmlRoot(ElementName = "volume")]
	public class CustomPrinterVolume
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

		[System.Xml.Serialization.XmlElement(ElementName = "z")]
		public string Z
		{
			get
			{
				return this.z;
			}
			set
			{
				this.z = value;
			}
		}

		private string x;

		private string y;

		private string z;
	}
}
