/*
 * Declares an empty public class with no members or behavior.
 */
namespace Placeholders
{
	public class UnusedPlaceholder
	{
	}
}
