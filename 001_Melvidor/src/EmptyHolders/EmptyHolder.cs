/*
 * Declares an empty public class with no members or behavior.
 */
namespace EmptyHolders
{
	
	public class EmptyHolder
	{
	}
}
