/*
 * Runs one slicing pass for a session and reports its outcome through events. PrepareModels turns
 * the session's models into meshes, applying scaling, centring shifts, lifting or offsets and
 * platform bounds checks. Slice then picks a resin or FDM worker, wires its events and starts
 * G-code generation into a CommandRecorder. When the worker completes, OnWorkerCompleted
 * range-checks feature positions, post-processes the recorded document and raises the completed
 * event, or the error event if any step throws. _worker and _recorder are shared between Slice and
 * the completion handler, so Slice must run before any completion logic reads them.
 */
using SliceData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using App.FanControl;
using App.Printing.Support;
using App.Slicing.Session;
using CommandRecording;
using Events.Args;
using ItemEvents;
using Meshing;
using Messaging.Optional;
using PrintRequests;
using Printing.Enums;
using Printing.Extensions;
using ResinSlicing;
using Slicer.Generation;
using FdmSlicing;
using Transfers.Progress;
using Validation.Models;
using Melvidor.Data;
using Melvidor.Data.Structs;
using Melvidor.PrintFeatures;

namespace SliceJobs
{
  public class SliceJob : IProgressSource, IDisposable
  {
    /// <summary>
    /// Set by Slice, then disposed and cleared by OnWorkerCompleted or Dispose. Cancel acts only
    /// while it is non-null.
    /// </summary>
    private GCodeWorkerBase _worker;
    /// <summary>
    /// Receives the generated commands. After completion it supplies the document and the log used
    /// for the report file name.
    /// </summary>
    private CommandRecorder _recorder;
    private readonly ISlicingSession _session;

    /// <summary>
    /// Backing delegates for this class's events. Subscribers change them only through the
    /// Add/Remove methods below, and the On* and handler methods read them.
    /// </summary>
    private ProgressChangedEventHandler _progressChanged;

    private EventHandler<PrintErrorEventArgs> _sliceCompleted;

    private EventHandler<PrintErrorEventArgs> _errorOccurred;

    private EventHandler<int> _progressReported;
    private readonly IItemEvents _itemEvents;

    /// <summary>
    /// Lock-free subscribe: if another thread replaces the field between the read and the
    /// CompareExchange, the exchange fails and the loop retries with the new value, so no
    /// concurrent subscription is lost. The other Add/Remove methods follow the same pattern.
    /// </summary>
    public void AddProgressChangedHandler(ProgressChangedEventHandler value)
    {
      ProgressChangedEventHandler eventHandler = _progressChanged;
      ProgressChangedEventHandler eventHandler2;
      do
      {
        eventHandler2 = eventHandler;
        eventHandler = Interlocked.CompareExchange(ref _progressChanged, (ProgressChangedEventHandler) Delegate.Combine(eventHandler2, value), eventHandler2);
      }
      while (eventHandler != eventHandler2);
    }

    /// <summary>
    /// Delegate.Remove drops the last matching entry. If the handler was never added, the field is
    /// rewritten with the same value.
    /// </summary>
    public void RemoveProgressChangedHandler(ProgressChangedEventHandler value)
    {
      ProgressChangedEventHandler eventHandler = _progressChanged;
      ProgressChangedEventHandler eventHandler2;
      do
      {
        eventHandler2 = eventHandler;
        eventHandler = Interlocked.CompareExchange(ref _progressChanged, (ProgressChangedEventHandler) Delegate.Remove(eventHandler2, value), eventHandler2);
      }
      while (eventHandler != eventHandler2);
    }

    public void AddCompletedHandler(EventHandler<PrintErrorEventArgs> value)
    {
      EventHandler<PrintErrorEventArgs> eventHandler = _sliceCompleted;
      EventHandler<PrintErrorEventArgs> eventHandler2;
      do
      {
        eventHandler2 = eventHandler;
        eventHandler = Interlocked.CompareExchange(ref _sliceCompleted, (EventHandler<PrintErrorEventArgs>) Delegate.Combine(eventHandler2, value), eventHandler2);
      }
      while (eventHandler != eventHandler2);
    }

    public void RemoveCompletedHandler(EventHandler<PrintErrorEventArgs> value)
    {
      EventHandler<PrintErrorEventArgs> eventHandler = _sliceCompleted;
      EventHandler<PrintErrorEventArgs> eventHandler2;
      do
      {
        eventHandler2 = eventHandler;
        eventHandler = Interlocked.CompareExchange(ref _sliceCompleted, (EventHandler<PrintErrorEventArgs>) Delegate.Remove(eventHandler2, value), eventHandler2);
      }
      while (eventHandler != eventHandler2);
    }

    public void AddErrorHandler(EventHandler<PrintErrorEventArgs> value)
    {
      EventHandler<PrintErrorEventArgs> eventHandler = _errorOccurred;
      EventHandler<PrintErrorEventArgs> eventHandler2;
      do
      {
        eventHandler2 = eventHandler;
        eventHandler = Interlocked.CompareExchange(ref _errorOccurred, (EventHandler<PrintErrorEventArgs>) Delegate.Combine(eventHandler2, value), eventHandler2);
      }
      while (eventHandler != eventHandler2);
    }

    public void RemoveErrorHandler(EventHandler<PrintErrorEventArgs> value)
    {
      EventHandler<PrintErrorEventArgs> eventHandler = _errorOccurred;
      EventHandler<PrintErrorEventArgs> eventHandler2;
      do
      {
        eventHandler2 = eventHandler;
        eventHandler = Interlocked.CompareExchange(ref _errorOccurred, (EventHandler<PrintErrorEventArgs>) Delegate.Remove(eventHandler2, value), eventHandler2);
      }
      while (eventHandler != eventHandler2);
    }

    public void AddCountHandler(EventHandler<int> value)
    {
      EventHandler<int> eventHandler = _progressReported;
      EventHandler<int> eventHandler2;
      do
      {
        eventHandler2 = eventHandler;
        eventHandler = Interlocked.CompareExchange(ref _progressReported, (EventHandler<int>) Delegate.Combine(eventHandler2, value), eventHandler2);
      }
      while (eventHandler != eventHandler2);
    }

    public void RemoveCountHandler(EventHandler<int> value)
    {
      EventHandler<int> eventHandler = _progressReported;
      EventHandler<int> eventHandler2;
      do
      {
        eventHandler2 = eventHandler;
        eventHandler = Interlocked.CompareExchange(ref _progressReported, (EventHandler<int>) Delegate.Remove(eventHandler2, value), eventHandler2);
      }
      while (eventHandler != eventHandler2);
    }

    /// <summary>
    /// Loads the given configuration, which may be null, into the session settings before anything
    /// else reads them. It also builds the item-events object from the session's printer.
    /// </summary>
    public SliceJob(ISlicingSession session, Melvidor.Configuration.Configuration configuration = null)
    {
      _session = session;
      _session.Settings.LoadAndPrepareConfig(configuration, null, false, false);
      _itemEvents = SupportFactory.CreateSupportSettings(_session.Printer);
    }

    /// <summary>
    /// Handlers are attached before generation starts, so progress or completion raised by the
    /// worker reaches this object. The recorder must exist before it is handed to the worker.
    /// </summary>
    public void Slice()
    {
      DocumentHeader header = PrintRequestBuilder.BuildRequest(_session);
      List<MeshTopology> items = SliceJob.PrepareModels(_session);
      _worker = CreateWorker(items);
      _worker.WorkerSupportsCancellation = true;
      _worker.WorkerReportsProgress = true;
      _worker.ProgressChanged += OnWorkerProgressChanged;
      _worker.RunWorkerCompleted += OnWorkerCompleted;
      _worker.AddUnhandledError(OnWorkerUnhandledError);
      _worker.AddProgress(OnWorkerProgress);

      string arg = null;
      _recorder = new(
           _session.Printer.PrinterKind(),
           header,
           _session.Printer.HardwareVersion,
           arg);
      _worker.PrepareSlicesAndGenerateGCode(_recorder);
    }

    private void OnWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      ProgressChangedEventHandler progressChangedEvent = _progressChanged;
      if (progressChangedEvent == null)
      {
        return;
      }
      progressChangedEvent(this, e);
    }

    private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Read before Dispose, because the worker reference is cleared right after. On a worker
      // error or a pending cancellation the method returns without raising either event.
      bool cancellationPending = _worker.CancellationPending;
      _worker.Dispose();
      _worker = null;
      Exception error = e.Error;
      if (error != null || cancellationPending)
      {
        return;
      }
      PrintFile sliceResult = _recorder.Document;

      try
      {
        // The effective platform is multiplied by the printer kind's Left and Top values; for
        // example X = 200 with Left = 2 gives an allowed X range of 0 to 400.
        PlatformSize platformSize = _session.Printer.GetEffectivePlatform(_session.Settings.PrintingProfile);
        platformSize.X *= _session.Printer.PrinterKind().Left;
        platformSize.Y *= _session.Printer.PrinterKind().Top;
        // Only OptionalFieldsMessage entries are checked. Other commands in the layer list pass
        // through untouched.
        foreach (var item in from cmd in sliceResult.GetLayers()
                             where cmd is OptionalFieldsMessage
                             select cmd)
        {
          OptionalFieldsMessage message = (OptionalFieldsMessage)item;
          ContourType printingProfile = message.GetMessageType();
          // Only standard feature types are range-checked, excluding raft-like ones and those in
          // the special range.
          if (PrintFeatureExtensions.IsStandard(printingProfile)
              && !PrintFeatureExtensions.IsRaftLike(printingProfile)
              && !PrintFeatureExtensions.IsSpecialRange(printingProfile))
          {
            // A null coordinate is skipped. A present one must lie within 0 to the platform size
            // inclusive, so with X limited to 400, a value of 410 throws.
            int? x = message.Primary;
            int? y = message.Secondary;
            if (x.HasValue && (x.Value < 0 || x.Value > platformSize.X))
            {
              // The number in the message is the item's index in the layer list, found by IndexOf.
              throw new InvalidOperationException("Position X = " + sliceResult.GetLayers().IndexOf(item)
                  + " is out of range for the selected printing profile - " + printingProfile);
            }
            if (y.HasValue && (y.Value < 0 || y.Value > platformSize.Y))
            {
              throw new InvalidOperationException("Position Y = " + sliceResult.GetLayers().IndexOf(item)
                  + " is out of range for the selected printing profile - " + printingProfile);
            }
          }
        }
        // When the session reports it is initialized, the method returns from inside the try after
        // export preparation. In that case the rest of the post-processing and the completed event
        // are skipped.
        sliceResult.PrepareForExport();
        if (_session.GetIsInitialized())
          return;
        // Temperature changes are inserted only when the printer supports extruder switching and
        // the configuration enables it.
        if (EnumExtensions.ToBoolean(_session.Printer.GetExtruderSwitching())
          && _session.Configuration.ES_SwitchExtruder)
          sliceResult.InsertTemperatureChanges(_session.Configuration);
        if (!_session.Printer.IsResin)
        {
          // Fan planning applies only to non-resin printers. It replaces the document's layers
          // with the planned sequence.
          FanSpeedPlanner fanSpeedPlanner = new(_session.Configuration, sliceResult.GetLayers());
          sliceResult.SetLayers(fanSpeedPlanner.PlanFanSpeeds());
        }
        _itemEvents?.OnItemAdded(sliceResult);
        UpdateReportFileName();
      }
      catch (OperationCanceledException)
      {
        Cancel();
      }
      catch (Exception ex)
      {
        RaiseError(ex);
        return;
      }
      _sliceCompleted?.Invoke(this, new PrintErrorEventArgs(sliceResult));
    }

    private void RaiseError(Exception exception)
    {
      PrintErrorEventArgs args = new PrintErrorEventArgs();
      args.SetError(exception);
      OnFailed(args);
    }

    /// <summary>
    /// Detaching the handlers before CancelAsync means OnWorkerCompleted never runs for this
    /// worker, so neither completion nor error is reported. The worker is not disposed here.
    /// </summary>
    public void Cancel()
    {
      if (_worker != null)
      {
        _worker.ProgressChanged -= OnWorkerProgressChanged;
        _worker.RunWorkerCompleted -= OnWorkerCompleted;
        _worker.CancelAsync();
      }
    }

    /// <summary>
    /// Calls Dispose(false), which releases nothing, since the worker is a managed object.
    /// </summary>
    ~SliceJob()
    {
      Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing && _worker != null)
      {
        _worker.Dispose();
        _worker = null;
      }
    }

    public void Dispose()
    {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Copying the delegate to a local means a concurrent unsubscribe between the null check and
    /// the call cannot cause a null invocation.
    /// </summary>
    protected virtual void OnFailed(PrintErrorEventArgs args)
    {
      EventHandler<PrintErrorEventArgs> errorOccurredEvent = _errorOccurred;
      if (errorOccurredEvent == null)
      {
        return;
      }
      errorOccurredEvent(this, args);
    }

    protected virtual void OnProgressReported(int position)
    {
      EventHandler<int> progressReported = _progressReported;
      if (progressReported == null)
      {
        return;
      }
      progressReported(this, position);
    }

    /// <summary>
    /// Resin printers get ResinSliceWorker; all others get SlicingWorker. Both receive the same
    /// prepared meshes and session.
    /// </summary>
    private GCodeWorkerBase CreateWorker(List<MeshTopology> meshes)
    {
      if (_session.Printer.IsResin)
      {
        return new ResinSliceWorker(meshes, _session);
      }
      return new SlicingWorker(meshes, _session);
    }

    /// <summary>
    /// Chooses one of three paths. Resin models get an optional lift and scaling. FDM models get
    /// scaling and an offset when either is enabled. Otherwise models are only transformed.
    /// </summary>
    public static List<MeshTopology> PrepareModels(ISlicingSession session)
    {
      List<Model3> list = new();
      if (session.Printer.IsResin)
      {
        // Scale factors are stored as percentages, so 100 becomes 1.0 and 110 becomes 1.1.
        float scaleX = session.ResinConfiguration.ModelAutoScaleFactorX / 100f;
        float scaleY = session.ResinConfiguration.ModelAutoScaleFactorY / 100f;
        float scaleZ = session.ResinConfiguration.ModelAutoScaleFactorZ / 100f;
        // The shift keeps scaling centred on the platform. On a 120-wide platform at 1.1, the
        // shift is 0.1 × 60 = 6, and a point at x = 60 maps to 66 − 6 = 60.
        double shiftX = (scaleX - 1.0) * (session.Printer.BuildPlatform().X / 2.0);
        double shiftY = (scaleY - 1.0) * (session.Printer.BuildPlatform().Y / 2.0);
        foreach (var model in session.Models)
        {
          Model3 transformedModel = model.GetTransformedModel(true, true, true);
          if (session.ResinConfiguration.ShouldLiftModel)
          {
            // Moves the model so its lowest Z equals LiftModelHeight. A minimum Z of 2 with a
            // height of 5 adds 3 to every vertex.
            double lift = session.ResinConfiguration.LiftModelHeight - transformedModel.MeshMinPoint.Z;
            foreach (var vertex in transformedModel.Vertices)
            {
              vertex.Z += lift;
            }
            transformedModel.UpdateBoundingBox();
          }
          // Factors within 0.001 of 1 skip scaling. The bounds check below then also does not run
          // on this path.
          if (Math.Abs(scaleX - 1.0) > 0.001 || Math.Abs(scaleY - 1.0) > 0.001 || Math.Abs(scaleZ - 1.0) > 0.001)
          {
            foreach (Point3 point in transformedModel.Vertices)
            {
              point.X = point.X * scaleX - shiftX;
              point.Y = point.Y * scaleY - shiftY;
              point.Z *= scaleZ;
            }
            transformedModel.UpdateBoundingBox();
            // Any part outside the build platform after scaling aborts preparation with
            // ModelBoundsException, flagged by a "Condition" entry set to true.
            if (transformedModel.MeshMinPoint.X < 0.0 || transformedModel.MeshMinPoint.Y < 0.0
                || transformedModel.MeshMaxPoint.X > session.Printer.BuildPlatform().X || transformedModel.MeshMaxPoint.Y > session.Printer.BuildPlatform().Y)
            {
              throw new ModelBoundsException
              {
                Data =
                {
                  { "Condition", true }
                }
              };
            }
          }
          list.Add(transformedModel);
        }
      }
      else if (!session.Printer.IsResin && (session.Settings.AutoScaleModelsEnabled || (double)session.Settings.OffsetsOuterContours > 0.0))
      {
        PlatformSize platformSize = session.Printer.GetEffectivePlatform(session.Settings.PrintingProfile);
        // With auto-scale off, X and Y keep a factor of 1. Z is still multiplied by
        // ModelAutoScaleZ / 100 in the loop below.
        float scaleX = (session.Settings.AutoScaleModelsEnabled ? (session.Settings.ModelAutoScaleX / 100f) : 1f);
        float scaleY = (session.Settings.AutoScaleModelsEnabled ? (session.Settings.ModelAutoScaleY / 100f) : 1f);
        double shiftX = (float)(scaleX - 1.0f) * (platformSize.X / 2.0);
        double shiftY = (float)(scaleY - 1.0f) * (platformSize.Y / 2.0);
        foreach (var model in session.Models)
        {
          Model3 transformedModel = model.GetTransformedModel(true, true, false);
          foreach (Point3 point in transformedModel.Vertices)
          {
            // The outer-contour offset is added equally to X and Y after scaling and centring.
            point.X = point.X * scaleX - shiftX + (float)session.Settings.OffsetsOuterContours;
            point.Y = point.Y * scaleY - shiftY + (float)session.Settings.OffsetsOuterContours;
            point.Z *= session.Settings.ModelAutoScaleZ / 100.0f;
          }
          transformedModel.UpdateBoundingBox();
          // On this path, the bounds check always runs against the effective platform.
          if (transformedModel.MeshMinPoint.X < 0.0 || transformedModel.MeshMinPoint.Y < 0.0
              || transformedModel.MeshMaxPoint.X > platformSize.X || transformedModel.MeshMaxPoint.Y > platformSize.Y)
          {
            throw new ModelBoundsException
            {
              Data =
              {
                { "Condition", true }
              }
            };
          }
          list.Add(transformedModel);
        }
      }
      else
      {
        // No scaling, offset or bounds check is applied when none of the options is enabled.
        list.AddRange(from m in session.Models
                      select m.GetTransformedModel(true, true, true));
      }
      // Each model is wrapped in a MeshTopology, keeping the session's model order.
      return (from m in list
              select new MeshTopology(m)).ToList<MeshTopology>();
    }

    /// <summary>
    /// Only non-resin jobs set a report file name, taken from the recorder's log.
    /// </summary>
    private void UpdateReportFileName()
    {
      if (_session.Printer.IsResin)
      {
        return;
      }
      _session.SetReportFileName(_recorder.GetLog());
    }

    private void OnWorkerUnhandledError(object sender, UnhandledExceptionEventArgs e)
    {
      PrintErrorEventArgs args = new PrintErrorEventArgs();
      // Assumes the worker always reports an Exception as the exception object. Any other type
      // would make this cast throw.
      args.SetError((Exception)e.ExceptionObject);
      OnFailed(args);
    }

    /// <summary>
    /// Passes the worker's integer position on unchanged to subscribers of the count event.
    /// </summary>
    private void OnWorkerProgress(object sender, int position)
    {
      OnProgressReported(position);
    }
  }
}
