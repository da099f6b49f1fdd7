/*
 * Reads and writes the custom printer collection; Serialize also takes a plain list of printer
 * models.
 */
using System.Collections.Generic;
using Melvidor.Printers.Implementation;

namespace App.Printers.Serialization
{
	public interface IPrinterSerializer
	{
		CustomPrinters Deserialize();

		void Serialize(CustomPrinters printers);

		void Serialize(List<global::Printing.Models.PrinterBase> printers);
	}
}
