/*
 * Value type with three independent boolean flags, all false by default.
 */
namespace PrinterState
{
    public struct PrinterFlags
    {
	    public bool IsEnabled;
	    public bool IsVisible;
	    public bool IsLocked;
	}
}
