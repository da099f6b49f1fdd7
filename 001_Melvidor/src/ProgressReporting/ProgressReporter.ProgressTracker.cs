/*
 * Forwards percentage progress from shared ProgressTracker counters to a BackgroundWorker. It
 * posts a ProgressSnapshot only when the integer percentage changes.
 */
using eF8PypgU3R2dmCtZrXm;
using ybjUkqUPtJu9TSB9JdU;

namespace ProgressReporting
{
	public partial class ProgressReporter
	{
		public ProgressReporter(System.ComponentModel.BackgroundWorker worker)
		{
			backgroundWorker = worker;
		}

		public void IncrementProgress(ProgressTracker tracker, int increment = 1)
		{
			// The lock serialises concurrent increments on the same tracker.
			lock (tracker)
			{
				tracker.Current += increment;
				// Integer division truncates the percentage: Current 3 of Total 8 gives 300 / 8 =
				// 37.
				tracker.Progress = ((tracker.Current * 100) / tracker.Total);
				if (tracker.Progress != tracker.OldProgress)
				{
					backgroundWorker.ReportProgress(0, new ProgressSnapshot { State = tracker.State, Current = tracker.Current, Total = tracker.Total, Progress = tracker.Progress });
					tracker.OldProgress = tracker.Progress;
				}
			}
		}

		public void ReportProgress(int percentProgress, object userState)
		{
			backgroundWorker.ReportProgress(percentProgress, userState);
		}
	}
}
