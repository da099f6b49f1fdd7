/*
 * Declares an empty public class with no members or behavior.
 */
namespace ReservedHelpers
{
	
	public class PlaceholderHelper
	{
	}
}
