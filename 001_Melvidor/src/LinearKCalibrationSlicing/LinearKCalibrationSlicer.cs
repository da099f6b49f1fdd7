/*
 * Slices a print for the session with a worker built from the given calibration data, and passes
 * the outcome to subscribers through handler lists this class keeps itself. Slice builds a
 * document header from the session, creates the worker, hooks the worker's progress, completion
 * and unhandled-error callbacks to this object, and starts G-code generation into a fresh command
 * recorder. When the worker completes, it is disposed, and the recorder's document is prepared for
 * export, may get temperature changes, and goes to completed handlers; failures go to error
 * handlers instead. Cancel detaches the progress and completion callbacks before requesting
 * cancellation.
 */
using System;
using System.ComponentModel;
using Events.Args;

namespace LinearKCalibrationSlicing {
    public class LinearKCalibrationSlicer : Transfers.Progress.IProgressSource, IDisposable
    {
        /// <summary>
        /// Adds without a lock: it reads the current delegate, builds a combined one, and publishes
        /// it with CompareExchange only if the field still holds what was read; if another thread
        /// changed it meanwhile, the loop retries with the newer value, so concurrent adds and
        /// removes are not lost.
        /// </summary>
        public void AddProgressChangedHandler(ProgressChangedEventHandler handler)
        {
            ProgressChangedEventHandler current = _progressChanged;
            ProgressChangedEventHandler expected;
            do
            {
                expected = current;
                ProgressChangedEventHandler combined = (ProgressChangedEventHandler)Delegate.Combine(expected, handler);
                current = System.Threading.Interlocked.CompareExchange(ref _progressChanged, combined, expected);
            }
            while (current != expected);
        }

        /// <summary>
        /// Delegate.Remove drops the last occurrence of the handler; removing one that is absent
        /// leaves the list unchanged, and removing the only one leaves null, which the ?.Invoke
        /// calls treat as having no subscribers.
        /// </summary>
        public void RemoveProgressChangedHandler(ProgressChangedEventHandler handler)
        {
            ProgressChangedEventHandler current = _progressChanged;
            ProgressChangedEventHandler expected;
            do
            {
                expected = current;
                ProgressChangedEventHandler combined = (ProgressChangedEventHandler)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange(ref _progressChanged, combined, expected);
            }
            while (current != expected);
        }

        /// <summary>
        /// Completed handlers receive the finished print file wrapped in PrintErrorEventArgs; same
        /// retry loop as AddProgressChangedHandler.
        /// </summary>
        public void AddCompletedHandler(System.EventHandler<PrintErrorEventArgs> handler)
        {
            System.EventHandler<PrintErrorEventArgs> current = _completed;
            System.EventHandler<PrintErrorEventArgs> expected;
            do
            {
                expected = current;
                System.EventHandler<PrintErrorEventArgs> combined = (System.EventHandler<PrintErrorEventArgs>)Delegate.Combine(expected, handler);
                current = System.Threading.Interlocked.CompareExchange(ref _completed, combined, expected);
            }
            while (current != expected);
        }

        public void RemoveCompletedHandler(System.EventHandler<PrintErrorEventArgs> handler)
        {
            System.EventHandler<PrintErrorEventArgs> current = _completed;
            System.EventHandler<PrintErrorEventArgs> expected;
            do
            {
                expected = current;
                System.EventHandler<PrintErrorEventArgs> combined = (System.EventHandler<PrintErrorEventArgs>)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange(ref _completed, combined, expected);
            }
            while (current != expected);
        }

        /// <summary>
        /// Error handlers get args whose error came from a worker failure, from export preparation
        /// or from an unhandled worker exception.
        /// </summary>
        public void AddErrorHandler(System.EventHandler<PrintErrorEventArgs> handler)
        {
            System.EventHandler<PrintErrorEventArgs> current = _error;
            System.EventHandler<PrintErrorEventArgs> expected;
            do
            {
                expected = current;
                System.EventHandler<PrintErrorEventArgs> combined = (System.EventHandler<PrintErrorEventArgs>)Delegate.Combine(expected, handler);
                current = System.Threading.Interlocked.CompareExchange(ref _error, combined, expected);
            }
            while (current != expected);
        }

        public void RemoveErrorHandler(System.EventHandler<PrintErrorEventArgs> handler)
        {
            System.EventHandler<PrintErrorEventArgs> current = _error;
            System.EventHandler<PrintErrorEventArgs> expected;
            do
            {
                expected = current;
                System.EventHandler<PrintErrorEventArgs> combined = (System.EventHandler<PrintErrorEventArgs>)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange(ref _error, combined, expected);
            }
            while (current != expected);
        }


        /// <summary>
        /// Same compare-and-swap pattern, for the integer count handlers.
        /// </summary>
        public void AddCountHandler(System.EventHandler<Int32> handler)
        {
            System.EventHandler<Int32> current = _count;
            System.EventHandler<Int32> expected;
            do
            {
                expected = current;
                System.EventHandler<Int32> combined = (System.EventHandler<Int32>)Delegate.Combine(expected, handler);
                current = System.Threading.Interlocked.CompareExchange(ref _count, combined, expected);
            }
            while (current != expected);
        }

        public void RemoveCountHandler(System.EventHandler<Int32> handler)
        {
            System.EventHandler<Int32> current = _count;
            System.EventHandler<Int32> expected;
            do
            {
                expected = current;
                System.EventHandler<Int32> combined = (System.EventHandler<Int32>)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange(ref _count, combined, expected);
            }
            while (current != expected);
        }

        /// <summary>
        /// Replaced on each Slice and read in OnWorkerCompleted to collect the generated document.
        /// </summary>
        private CommandRecording.CommandRecorder _recorder;
        /// <summary>
        /// Set from Slice until completion or Dispose clears it; Cancel and Dispose check it for
        /// null.
        /// </summary>
        private Slicer.Generation.GCodeWorkerBase _worker;

        private readonly App.Slicing.Session.ISlicingSession _session;
        private readonly Melvidor.GCode.Calibration.LinearKData _linearKData;

        /// <summary>
        /// Handler-list backing fields, written only through the compare-and-swap loops above; null
        /// means no subscribers.
        /// </summary>
        private ProgressChangedEventHandler _progressChanged;
        private System.EventHandler<PrintErrorEventArgs> _completed;
        private System.EventHandler<PrintErrorEventArgs> _error;
        private System.EventHandler<int> _count;

        /// <summary>
        /// Config is loaded and prepared here, so the session's settings are ready before any Slice
        /// call.
        /// </summary>
        public LinearKCalibrationSlicer(App.Slicing.Session.ISlicingSession session, Melvidor.GCode.Calibration.LinearKData linearKData)
        {
            _session = session;
            _linearKData = linearKData;
            _session.Settings.LoadAndPrepareConfig(null, null, false, false);
        }

        public void Slice()
        {
            // The header is built from the session first, then passed to the recorder with the
            // printer kind and hardware version.
            SliceData.DocumentHeader header = PrintRequests.PrintRequestBuilder.BuildRequest(_session);
            _worker = CreateWorker();
            _worker.WorkerSupportsCancellation = true;
            _worker.WorkerReportsProgress = true;
            _worker.ProgressChanged += new ProgressChangedEventHandler(OnWorkerProgressChanged);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkerCompleted);
            _worker.AddUnhandledError(new System.EventHandler<System.UnhandledExceptionEventArgs>(OnUnhandledError));
            String outputPath = null;
            _recorder = new CommandRecording.CommandRecorder(_session.Printer.PrinterKind(), header, _session.Printer.HardwareVersion, outputPath);
            // Generation writes into the recorder; the result is read back only in
            // OnWorkerCompleted.
            _worker.PrepareSlicesAndGenerateGCode(_recorder);
        }

        /// <summary>
        /// Re-raises the worker's progress unchanged except for the sender, which becomes this
        /// slicer.
        /// </summary>
        private void OnWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            _progressChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The worker is disposed and cleared first, so a later Cancel or Dispose finds nothing to
        /// act on; a worker error returns before the recorder's document is touched.
        /// </summary>
        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _worker.Dispose();
            _worker = null;
            if (e.Error != null)
            {
                ReportError(e.Error);
                return;
            }

            Validation.Models.PrintFile printFile = _recorder.Document;
            try
            {
                // If preparation throws, the exception goes to error handlers and completed
                // handlers are not raised.
                printFile.PrepareForExport();
            }
            catch (Exception ex)
            {
                ReportError(ex);
                return;
            }

            if (_session.GetIsInitialized()) return;
            // Temperature changes are inserted only when the printer's extruder-switching value
            // converts to true and the configuration flag is set too.
            if (Printing.Extensions.EnumExtensions.ToBoolean(_session.Printer.GetExtruderSwitching()) && _session.Configuration.ES_SwitchExtruder)
            {
                printFile.InsertTemperatureChanges(_session.Configuration);
            }

            _completed?.Invoke(this, new PrintErrorEventArgs(printFile));
        }

        /// <summary>
        /// Every failure path funnels through RaiseSliceError, so an override of it sees all
        /// errors.
        /// </summary>
        private void ReportError(Exception exception)
        {
            PrintErrorEventArgs args = new PrintErrorEventArgs();
            args.SetError(exception);
            RaiseSliceError(args);
        }

        /// <summary>
        /// Handlers are detached before CancelAsync, so no later progress or completion reaches
        /// this object; OnWorkerCompleted therefore never disposes this worker, and it stays in
        /// _worker until Dispose.
        /// </summary>
        public void Cancel()
        {
            if (_worker != null)
            {
                _worker.ProgressChanged -= new ProgressChangedEventHandler(OnWorkerProgressChanged);
                _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(OnWorkerCompleted);
                _worker.CancelAsync();
            }
        }

        /// <summary>
        /// Dispose(false) touches no managed objects, so the finalizer does nothing further.
        /// </summary>
        ~LinearKCalibrationSlicer()
        {
            Dispose(false);
        }

        /// <summary>
        /// The worker is released only on the explicit Dispose path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_worker != null)
                {
                    _worker.Dispose();
                    _worker = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void RaiseSliceError(PrintErrorEventArgs e)
        {
            _error?.Invoke(this, e);
        }

        private Slicer.Generation.GCodeWorkerBase CreateWorker()
        {
            return new LinearKCalibration.LinearKCalibrationWorker(_session, _linearKData);
        }

        /// <summary>
        /// ExceptionObject is cast to Exception; a thrown object of another type would make this
        /// cast throw InvalidCastException.
        /// </summary>
        private void OnUnhandledError(object? sender, System.UnhandledExceptionEventArgs e)
        {
            PrintErrorEventArgs args = new PrintErrorEventArgs();
            args.SetError((Exception) e.ExceptionObject);
            RaiseSliceError(args);
        }
    }
}
