/*
 * Single-method contract that returns an integer count of statuses.
 */
namespace StatusCounters
{
    public interface IStatusCounter
    {
		int GetStatusCount();
	}
}
