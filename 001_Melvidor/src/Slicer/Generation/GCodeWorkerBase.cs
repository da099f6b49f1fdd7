/*
 * Base background worker for G-code generation. Subclasses supply the slicing and generation step
 * and the per-layer Z increase. The base adds lock-free subscription for error and progress
 * handlers, and checks moves against the build platform height. It also finishes a print by
 * retracting and then lifting. The slicing session passed to the constructor is kept in a
 * protected field for subclasses and the height check.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using App.Slicing.Session;
using PrinterControl;
using Printing.Commands;

namespace Slicer.Generation;

public abstract class GCodeWorkerBase : BackgroundWorker
{
    private EventHandler<UnhandledExceptionEventArgs> unhandledException;
    private EventHandler<int> progressReported;

    /// <summary>
    /// Session whose printer supplies the build platform size read by ValidateMove.
    /// </summary>
    protected ISlicingSession printer;

    public abstract void PrepareSlicesAndGenerateGCode(IPrintCommands commands);

    protected abstract float GetZIncrease();

    /// <summary>
    /// Retries compare-exchange until no other thread has changed the handler list in between, so
    /// concurrent adds are never lost.
    /// </summary>
    public void AddUnhandledError(EventHandler<UnhandledExceptionEventArgs> value)
    {
        EventHandler<UnhandledExceptionEventArgs> unhandledExceptionEventHandler = this.unhandledException;
        EventHandler<UnhandledExceptionEventArgs> comparand;
        do
        {
            comparand = unhandledExceptionEventHandler;
            EventHandler<UnhandledExceptionEventArgs> value2 = (EventHandler<UnhandledExceptionEventArgs>)Delegate.Combine(comparand, value);
            unhandledExceptionEventHandler = Interlocked.CompareExchange<EventHandler<UnhandledExceptionEventArgs>>(ref this.unhandledException, value2, comparand);
        }
        while (unhandledExceptionEventHandler != comparand);
    }

    public void RemoveUnhandledError(EventHandler<UnhandledExceptionEventArgs> value)
    {
        EventHandler<UnhandledExceptionEventArgs> unhandledExceptionEventHandler = this.unhandledException;
        EventHandler<UnhandledExceptionEventArgs> comparand;
        do
        {
            comparand = unhandledExceptionEventHandler;
            EventHandler<UnhandledExceptionEventArgs> value2 = (EventHandler<UnhandledExceptionEventArgs>)Delegate.Remove(comparand, value);
            unhandledExceptionEventHandler = Interlocked.CompareExchange<EventHandler<UnhandledExceptionEventArgs>>(ref this.unhandledException, value2, comparand);
        }
        while (unhandledExceptionEventHandler != comparand);
    }

    public void AddProgress(EventHandler<int> value)
    {
        EventHandler<int> eventHandler = this.progressReported;
        EventHandler<int> comparand;
        do
        {
            comparand = eventHandler;
            EventHandler<int> value2 = (EventHandler<int>)Delegate.Combine(comparand, value);
            eventHandler = Interlocked.CompareExchange<EventHandler<int>>(ref this.progressReported, value2, comparand);
        }
        while (eventHandler != comparand);
    }

    public void RemoveProgress(EventHandler<int> value)
    {
        EventHandler<int> eventHandler = this.progressReported;
        EventHandler<int> comparand;
        do
        {
            comparand = eventHandler;
            EventHandler<int> value2 = (EventHandler<int>)Delegate.Remove(comparand, value);
            eventHandler = Interlocked.CompareExchange<EventHandler<int>>(ref this.progressReported, value2, comparand);
        }
        while (eventHandler != comparand);
    }

    /// <summary>
    /// Public access to the subclass's protected Z increase.
    /// </summary>
    public float ReadZIncrease()
    {
        return this.GetZIncrease();
    }

    protected GCodeWorkerBase(ISlicingSession printer)
    {
        this.printer = printer;
    }

    /// <summary>
    /// Both failures throw an exception with an empty message, flagged by an ISKNOWN entry set to
    /// true in its Data.
    /// </summary>
    protected void ValidateMove<T>(List<T> output, double zVal)
    {
        if (output.Count == 0)
        {
            throw new Exception("")
            {
                Data = { { "ISKNOWN", true } }
            };
        }
        // Example: zVal 199.9 plus increase 0.2 is 200.1, which exceeds a platform Z of 200 and
        // throws; exactly 200 passes.
        if (zVal + (double)this.GetZIncrease() > this.printer.Printer.BuildPlatform().Z)
        {
            throw new Exception("")
            {
                Data = { { "ISKNOWN", true } }
            };
        }
    }

    /// <summary>
    /// Retract comes before the lift, so filament is pulled back before the head moves away.
    /// </summary>
    protected virtual void FinishWriting(PrinterController controller)
    {
        controller.Retract();
        controller.LiftAfterPrint();
    }

    protected virtual void OnUnhandledError(UnhandledExceptionEventArgs e)
    {
        // A local copy keeps a concurrent removal between the null check and the call from leaving
        // a null delegate.
        EventHandler<UnhandledExceptionEventArgs> eventHandler = this.unhandledException;
        if (eventHandler == null)
            return;
        eventHandler(this, e);
    }

    protected virtual void OnProgress(int e)
    {
        EventHandler<int> eventHandler = this.progressReported;
        if (eventHandler == null)
            return;
        eventHandler(this, e);
    }
}
