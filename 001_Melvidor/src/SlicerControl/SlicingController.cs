/*
 * Runs one slicing pass on an ISlicingSession and turns the slicer's callbacks into this
 * controller's own events. Slice, or OneClickSlice after it resets the session settings from the
 * given ids, leads to StartSlicing. StartSlicing picks a SliceJob or a linear K calibration slicer
 * by Mode, hooks its progress, completion, error and count callbacks, records the start ticks and
 * starts it. Progress reports are rescaled per stage into an overall percentage. On completion,
 * layer slicing may run for preview before SliceCompleted is raised and the elapsed time is
 * stored.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using App.Slicing.Session;
using Events.Args;
using LayerSlicing;
using M300Dual;
using Materials;
using ProgressTracking;
using SliceJobs;
using StringResources;
using Transfers.Progress;
using Validation.Models;
using LinearKCalibrationSlicing;
using Melvidor.Configuration;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.GCode.Calibration;
using Melvidor.Threading.Enums;

namespace SlicerControl
{
    public partial class SlicingController
    {
        /// <summary>
        /// Last raw percent that was forwarded; a report with the same percent is dropped, so
        /// listeners only see changes. It is not reset between runs.
        /// </summary>
        private int _progressLastValue;

        private readonly ISlicingSession _session;
        private readonly Configuration _configuration;
        private SlicingController.SlicerMode _mode;
        /// <summary>
        /// Calibration JSON text, stored by SetCalibrationJson and read by StartSlicing only in
        /// RETRACT_ADVANCE mode.
        /// </summary>
        private string _data;

        /// <summary>
        /// The events are private; subscribers attach and detach through the Add and Remove methods
        /// below.
        /// </summary>
        private event EventHandler<PrintErrorEventArgs> SliceCompleted;

        private event EventHandler<PrintErrorEventArgs> SliceCancelled;

        private event ProgressChangedEventHandler ProgressChanged;

        private event EventHandler<PrintErrorEventArgs> SliceFailed;

        private event EventHandler<int> MessageBoxRequested;

        public SlicingController.SlicerMode Mode
        {
            get
            {
                return this._mode;
            }
            set
            {
                this._mode = value;
            }
        }

        public string GetCalibrationJson()
        {
            return this._data;
        }

        public void SetCalibrationJson(string data)
        {
            this._data = data;
        }

        /// <summary>
        /// The session's slices are kept for the next run only when every layer was sliced.
        /// </summary>
        public bool AreSlicesInStore()
        {
            // Returns false when Slices is null or holds any null entry; an empty collection
            // returns true, because All is true for no elements.
            return this._session.Slices != null && this._session.Slices.All(slice => slice != null);
        }

        public SlicingController(ISlicingSession session, Configuration configuration = null)
        {
            this._session = session;
            this._configuration = configuration;
        }

        public void AddSliceCompleted(EventHandler<PrintErrorEventArgs> handler)
        {
            SliceCompleted += handler;
        }

        public void RemoveSliceCompleted(EventHandler<PrintErrorEventArgs> handler)
        {
            SliceCompleted -= handler;
        }

        public void AddSliceCancelled(EventHandler<PrintErrorEventArgs> handler)
        {
            SliceCancelled += handler;
        }

        public void RemoveSliceCancelled(EventHandler<PrintErrorEventArgs> handler)
        {
            SliceCancelled -= handler;
        }

        public void AddProgressChanged(ProgressChangedEventHandler handler)
        {
            ProgressChanged += handler;
        }

        public void RemoveProgressChanged(ProgressChangedEventHandler handler)
        {
            ProgressChanged -= handler;
        }

        public void AddSliceFailed(EventHandler<PrintErrorEventArgs> handler)
        {
            SliceFailed += handler;
        }

        public void RemoveSliceFailed(EventHandler<PrintErrorEventArgs> handler)
        {
            SliceFailed -= handler;
        }

        public void AddMessageBoxRequested(EventHandler<int> handler)
        {
            MessageBoxRequested += handler;
        }

        public void RemoveMessageBoxRequested(EventHandler<int> handler)
        {
            MessageBoxRequested -= handler;
        }

        public void Slice()
        {
            // Messages from an earlier run are cleared even when this call returns early.
            this._session.GetMessages().Clear();
            // Only normal mode needs models; with none it returns without raising any event, so
            // listeners get neither completion nor failure. Calibration mode slices without
            // models.
            if (this.Mode == SlicerMode.NORMAL && (this._session.Models == null || !this._session.Models.Any()))
            {
                return;
            }
            this.StartSlicing();
        }

        public void OneClickSlice(string material, string supportMaterial, string nozzleDiameter, string layerThickness)
        {
            var nozzleDiameterId = nozzleDiameter;
            var layerThicknessId = layerThickness;

            // Defaults are loaded first, so the selections below start from a known state.
            _session.Settings.LoadDefault();
            var materialId = material;

            if (supportMaterial != null)
            {
                // The material id must parse as an int, or int.Parse throws; ids below 100 and
                // from 100 up select different groups, e.g. "42" versus "150".
                _session.Settings.MaterialGroup = int.Parse(materialId) < 100
                    ? _session.Settings.MaterialGroups.FirstOrDefault(mg => mg.Id == StringTable.GetMessage(24944))
                    : _session.Settings.MaterialGroups.FirstOrDefault(mg => mg.Id == StringTable.GetMessage(23730));

                var supportMaterialId = supportMaterial;
                // With a support material, the profile id is the material id, a separator string
                // and the support id joined, so the PrintingProfile lookup below searches for that
                // combined id.
                materialId = materialId + StringTable.GetMessage(7742) + supportMaterialId;

                if (_session.Printer is M300DualPrinter)
                {
                    ((M300DualPrinter) _session.Printer).SetEnabled(true);
                }
            }
            else
            {
                if (_session.Printer.IsResin)
                {
                    // The resin group is the key of the first entry whose value contains the
                    // material id; when none does, FirstOrDefault yields a default pair and Key is
                    // the default key value.
                    var materialGroupId = _session.Settings.MaterialsInGroupsResin.FirstOrDefault(mg => mg.Value.Contains(materialId)).Key;

                    _session.Settings.MaterialGroup =
                        _session.Settings.MaterialGroups.FirstOrDefault(mg => mg.Id == materialGroupId);
                }
                else
                    _session.Settings.MaterialGroup = int.Parse(materialId) < 100
                        ? _session.Settings.MaterialGroups.FirstOrDefault(mg => mg.Id == StringTable.GetMessage(408))
                        : _session.Settings.MaterialGroups.FirstOrDefault(mg => mg.Id == StringTable.GetMessage(460));

                if (_session.Printer is M300DualPrinter)
                {
                    ((M300DualPrinter) _session.Printer).SetEnabled(false);
                }
            }

            // Single throws unless exactly one profile matches; the nozzle diameter uses
            // FirstOrDefault and stays null when none match, while layer thickness again needs
            // exactly one match.
            _session.Settings.PrintingProfile =
                _session.Settings.PrintingProfiles.Single(pp => pp.Id == materialId);
            _session.Settings.NozzleDiameter =
                _session.Settings.NozzleDiameters.FirstOrDefault(nd => nd.Id == nozzleDiameterId);
            _session.Settings.LayerThickness =
                _session.Settings.LayerThicknesses.Single(lt => lt.Id == layerThicknessId);

            // The first quality and infill entries are taken; each is null when its list is empty.
            _session.Settings.Quality = _session.Settings.Qualities.FirstOrDefault();
            _session.Settings.Infill = _session.Settings.Infills.FirstOrDefault();
            if (_session.Printer.IsResin)
            {
                _session.Settings.ResetResinSettings();
            }

            // These fixed one-click values are set for resin and FDM printers alike.
            _session.Settings.InfillPattern = 0;
            _session.Settings.InfillDensity = 30;
            _session.Settings.Bridges = true;
            _session.Settings.AutomaticFanSpeedEnabled = true;
            _session.Settings.AutomaticSupport = true;

            _session.Settings.ResetAdvancedParams(false, false, false);

            // slicing
            Slice();
        }

        private void StartSlicing()
        {
            IProgressSource slicer = null;
            switch (this.Mode)
            {
                case SlicingController.SlicerMode.NORMAL:
                    {
                        slicer = new SliceJob(this._session, this._configuration);
                        break;
                    }
                case SlicingController.SlicerMode.RETRACT_ADVANCE:
                    {
                        // SetCalibrationJson must have been called before slicing in this mode;
                        // the JSON is deserialized again on every run.
                        LinearKData kFactorCalibration = JsonConvert.DeserializeObject<LinearKData>(this.GetCalibrationJson());
                        slicer = new LinearKCalibrationSlicer(this._session, kFactorCalibration);
                        break;
                    }
                default:
                    // Any other mode throws before a slicer is created, so no handlers are
                    // attached and no ticks are recorded.
                    throw new ArgumentOutOfRangeException();
            }
            // The lambda captures this run's slicer, so the progress handler can call Cancel on
            // it.
            slicer.AddProgressChangedHandler((sender, e) => this.OnSlicerProgress(slicer, sender, e));
            slicer.AddCompletedHandler(this.OnSlicerCompleted);
            slicer.AddErrorHandler(this.OnSlicerFailed);
            slicer.AddCountHandler(this.OnSlicerMessageBox);
            // Stores the start time; OnSlicerCompleted replaces it with the duration. All handlers
            // are attached before slicer.Slice(), so any callback it raises reaches them.
            this._session.SetElapsedTicks(DateTime.Now.Ticks);
            slicer.Slice();
        }

        private PrintFile ApplyLayerSlicing(PrintFile printFile, List<int> supportLayerIndices)
        {
            // The nozzle diameter is halved, e.g. 0.4 gives 0.2. The LayerSlicer is stored in the
            // session and read back on the next line to compute the result.
            this._session.SetLayerSettings(new LayerSlicer(printFile, this._session.Configuration.NozzleDiameter / 2f, this._session.GetAppEnvironment().IsDatabaseAccessible(), true, this._session.Configuration.R_LiftZHeight));
            return (PrintFile)this._session.GetLayerSettings().ComputeResult(supportLayerIndices);
        }

        private static void GetFdmStageProgress(string text, ref float stageStart, ref float stageFactor)
        {
            // Maps a stage label to a start percent and a factor, comparing by equality with
            // StringTable text. For raw 0 to 100 the six stages cover 0–20, 20–30, 30–60, 60–65,
            // 65–90 and 90–100; an unknown label leaves the caller's defaults of 0 and 1.
            if (text == StringTable.GetMessage(33324))
            {
                stageStart = 0.0f;
                stageFactor = 0.2f;
                return;
            }
            if (text == StringTable.GetMessage(33342))
            {
                stageStart = 20f;
                stageFactor = 0.1f;
                return;
            }
            if (text == StringTable.GetMessage(33078))
            {
                stageStart = 30f;
                stageFactor = 0.3f;
                return;
            }
            if (text == StringTable.GetMessage(33378))
            {
                stageStart = 60f;
                stageFactor = 0.05f;
                return;
            }
            if (text == StringTable.GetMessage(33416))
            {
                stageStart = 65f;
                stageFactor = 0.25f;
                return;
            }
            if (text == StringTable.GetMessage(33450))
            {
                stageStart = 90f;
                stageFactor = 0.1f;
            }
        }

        private static void GetResinStageProgress(string text, ref float presliceProgress, ref float partialProgress)
        {
            // slicer resin faze
            if (text == StringTable.GetMessage(34400))
            {
                // This resin stage yields the same values as the caller's defaults, so its raw
                // percent passes through unchanged.
                presliceProgress = 0.0f;
                partialProgress = 1f;
            }
        }

        private void OnSliceCompleted(PrintFile printFile)
        {
            // The delegate is copied before the null check, so a handler removed between check and
            // call cannot leave a null invocation.
            EventHandler<PrintErrorEventArgs> token = this.SliceCompleted;
            token?.Invoke(this, new PrintErrorEventArgs(printFile));
        }

        protected virtual void OnSliceFailed(PrintErrorEventArgs args)
        {
            EventHandler<PrintErrorEventArgs> token = this.SliceFailed;
            if (token != null)
                token(this, args);
        }

        protected virtual void OnMessageBoxRequested(int messageBoxId)
        {
            EventHandler<int> token = this.MessageBoxRequested;
            if (token != null)
                token(this, messageBoxId);
        }

        private void OnSlicerProgress(IProgressSource slicer, object sender, ProgressChangedEventArgs e)
        {
            // Cancellation is checked on each progress report; when the archive marks the slicer
            // task cancelled, the slicer is told to cancel and SliceCancelled is raised.
            if (this._session.GetArchive().IsCancelled(SolviTecTasks.Slicer))
            {
                slicer.Cancel();
                EventHandler<PrintErrorEventArgs> cancelled = this.SliceCancelled;
                if (cancelled != null)
                    cancelled(this, new PrintErrorEventArgs());
            }
            // UserState is expected to be a ProgressEventArgs that carries both the percent and
            // the stage label.
            int percent = (e.UserState as ProgressEventArgs).Progress;
            string text = (e.UserState as ProgressEventArgs).State;
            // Reports of 0 or 1 percent, repeats of the last percent and reports with no
            // subscriber are skipped; only a forwarded report updates the last value.
            if (this.ProgressChanged != null && percent > 1 && percent != this._progressLastValue)
            {
                float minProgress = 0.0f;
                float maxProgress = 1f;
                this._progressLastValue = percent;
                if (this._session.Printer.IsResin)
                    SlicingController.GetResinStageProgress(text, ref minProgress, ref maxProgress);
                else
                    SlicingController.GetFdmStageProgress(text, ref minProgress, ref maxProgress);
                // Example: a stage starting at 30 with factor 0.3 and raw percent 50 gives 30 + 15
                // = 45; the cast to int truncates fractions.
                float actualProgress = minProgress + percent * maxProgress;
                this.ProgressChanged(sender, new ProgressChangedEventArgs((int)actualProgress, text));
            }
        }

        private void OnSlicerCompleted(object sender, PrintErrorEventArgs e)
        {
            if (this._session.GetIsPreviewEnabled())
            {
                // In preview, the layer slicing result replaces the job, and the flag is cleared
                // so later completions skip this step until it is enabled again.
                e.Job = this.ApplyLayerSlicing(e.Job, this._session.GetSupportLayerIndices());
                this._session.SetIsPreviewEnabled(false);
            }
            this.OnSliceCompleted(e.Job);
            // SliceCompleted is raised before the duration is stored, so its handlers still read
            // the start ticks; e.g. a start of 1000 and now 5000 store 4000.
            this._session.SetElapsedTicks(DateTime.Now.Ticks - this._session.GetElapsedTicks());
        }

        private void OnSlicerFailed(object sender, PrintErrorEventArgs e)
        {
            // The failure arguments are passed on unchanged to SliceFailed subscribers.
            this.OnSliceFailed(e);
        }

        private void OnSlicerMessageBox(object sender, int messageBoxId)
        {
            // The slicer's count callback value is forwarded as the message box id.
            this.OnMessageBoxRequested(messageBoxId);
        }
    }
}
