/*
 * Contract for objects that report through a method whether they are enabled.
 */
namespace Printing.Status;

public interface IToggleable
{
	bool IsEnabled();
}
