/*
 * Declares a single method that returns an integer count.
 */
namespace ItemCounting
{
    public interface IItemCounter
    {
        int GetCount();
    }
}
