/*
 * Contract for loading values into a caller-supplied PrinterProperties instance.
 */
using LgK3QLsi9mEfubGptjk;

namespace Printing.Contracts;

public interface IPropertiesLoader
{
	void Load(PrinterProperties properties);

}
