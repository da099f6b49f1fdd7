/*
 * Declares lookups of resin file format names by group, plus the list of format enum values; each
 * lookup returns an ICollection.
 */
using System.Collections.Generic;
using Melvidor.Printers.Enums;

namespace App.Resin.Printing
{
	public interface IResinFileFormats
	{
		ICollection<string> AllFormatNames();

		ICollection<string> PrimaryFormatNames();

		ICollection<string> SecondaryFormatNames();

		ICollection<string> AdditionalFormatNames();

		ICollection<string> PrimaryAndSecondaryFormatNames();

		ICollection<string> LegacyFormatNames();

		ICollection<ResinFileFormat> ResinFileFormats();
	}
}
