/*
 * Declares an empty sealed class with no members or behavior.
 */
namespace PlaceholderComponents
{
	
	public sealed class PlaceholderComponent
	{
	}
}
