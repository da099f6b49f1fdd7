/*
 * Relays progress to a BackgroundWorker by counting finished steps in a shared PrintSettings3
 * object and reporting only when the whole-number percentage changes.
 */
using System.ComponentModel;
using ProgressTracking;
using Slicer.Config;

namespace ProgressReporting
{
    public class ProgressReporter
    {
        private BackgroundWorker _worker;
        public ProgressReporter(BackgroundWorker worker) 
        {
            _worker = worker;
        }
        public void AdvanceProgress(PrintSettings3 settings, int increment = 1)
        {
            // Locking keeps each caller's increment, percentage and comparison together.
            lock (settings)
            {
                settings.ShellCount += increment;
                // ShellCount is the step count, BottomLayers the total and TopLayers the percent;
                // integer division gives 3 of 8 as 300 / 8 = 37.
                settings.TopLayers = settings.ShellCount * 100 / settings.BottomLayers;
                // InfillPercent holds the last reported percent, so repeats are skipped.
                if (settings.TopLayers == settings.InfillPercent) return;

                _worker.ReportProgress(0, new ProgressEventArgs { State = settings.ProfileName, Current = settings.ShellCount, Total = settings.BottomLayers, Progress = settings.TopLayers });
                settings.InfillPercent = settings.TopLayers;
            }
        }

        public void ReportProgress(int percentProgress, object userState)
        {
            _worker.ReportProgress(percentProgress, userState);
        }
    }

}
