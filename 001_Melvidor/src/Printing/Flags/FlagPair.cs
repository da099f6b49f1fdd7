/*
 * Mutable value type pairing two independent booleans: enabled and visible.
 */
namespace Printing.Flags;

public struct FlagPair
{
	public bool IsEnabled;

	public bool IsVisible;
}
