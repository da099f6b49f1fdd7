/*
 * Finishes the current print job and starts the next one. It returns early for a missing job, a
 * sentinel job or an empty queue. A failed model is reset and reported, and a still-pending model
 * is restarted unless save is set. Otherwise it removes the job's model slot, records the job's
 * content, updates progress and printer state, picks the next job, frees memory and disposes the
 * finished model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using PrintJobs;
using PrinterStates;
using QueueSlots;
using StringLookup;

namespace Melvidor.PrintEngine
{
    public abstract partial class QueueProcessor
    {
        private async Task DispatchJobAsync(bool save)
        {

            PrintJob job = GetCurrentJob();


            if (job == null)
            {
                return;
            }

            if (Equals(job, IdleJob) || Equals(job, DefaultJob) || Equals(job, BlockedJob) || IsQueueEmpty())
            {
                return;
            }

            ModelSource model = Workspace.GetModelSources()[GetSlotIndex(job)];

            if (model.HasFailed())
            {
                model.Reset();
                await ShowDialogAsync(StringTable.GetString(980), StringTable.GetString(62456), new object[] { false });
                ShowFailurePopup();
                return;
            }

            if (!save && model.IsPending())
            {
                StartJob(job);


                ShowNotification(StringTable.GetString(980), StringTable.GetString(62482));

                return;
            }

            Workspace.GetModelSources().Remove(GetSlotIndex(job));

            ProcessedContents.Add(job.Content);
            ActiveJobs.Remove(job);
            UpdateProgress(ComputeProgress());


            // This is checked after the job is removed, so it is true when the finished job was
            // the last one.
            if (IsQueueEmpty())
            {
                SetPrinterState(false, default(PrinterState));
            }

            // Prefers a queued job matching IsPreferredJob, then any queued job, then DefaultJob.
            // A single-slot workspace gets null instead of DefaultJob.
            job = GetQueuedJobs().FirstOrDefault(IsPreferredJob) ?? GetQueuedJobs().FirstOrDefault() ?? DefaultJob;
            StartJob(!Workspace.IsSingleSlot() ? job : ReferenceEquals(job, DefaultJob) ? null : job);
            Workspace.FreeMemory();
            model.Dispose();
            OnJobCompleted();
        }
    }
}
