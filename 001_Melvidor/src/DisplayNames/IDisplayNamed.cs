/*
 * Contract for any object that can supply a display-name string.
 */
namespace DisplayNames
{
    public interface IDisplayNamed
    {
	    string GetDisplayName();
	}
}
