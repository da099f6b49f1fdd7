/*
 * Wraps a background worker with three events for step progress, stopping and failure, each with
 * add and remove helpers. Before work, ValidateItems checks the item list and height budget, using
 * the same GetZIncrease value that ReadZIncrease returns.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;

namespace Workers
{
  public abstract partial class PageWorker : BackgroundWorker
  {

    public event EventHandler<StepEventArgs> Advanced;
    public event EventHandler<StopEventArgs> Stopped;
    public event EventHandler<UnhandledExceptionEventArgs> Failed;

    public void AddAdvanced(EventHandler<StepEventArgs> handler) {
      Advanced += handler;
    }

    public void RemoveAdvanced(EventHandler<StepEventArgs> handler) {
      Advanced -= handler;
    }

    public void AddStopped(EventHandler<StopEventArgs> handler) {
      Stopped += handler;
    }

    public void RemoveStopped(EventHandler<StopEventArgs> handler) {
      Stopped -= handler;
    }

    public void AddFailed(EventHandler<UnhandledExceptionEventArgs> handler) {
      Failed += handler;
    }

    public void RemoveFailed(EventHandler<UnhandledExceptionEventArgs> handler) {
      Failed -= handler;
    }

    public float ReadZIncrease() {
      return GetZIncrease();
    }

    /// <summary>
    /// Throws if the list is empty or if one Z increase would push height past maxHeight. For
    /// example, 9.8 plus 0.3 exceeds 10 and throws, while reaching exactly 10 passes.
    /// </summary>
    protected void ValidateItems<T>(List<T> items, double height, double maxHeight) {
      if (items.Count == 0) {
        throw new Exception(StringLookup.StringTable.gjoazyZf1pX(18246))
          {
            Data = { { StringLookup.StringTable.gjoazyZf1pX(18288), (true)} }
          };
      }
      if (height + GetZIncrease() > maxHeight) {
        throw new Exception(StringLookup.StringTable.gjoazyZf1pX(28144))
          {
            Data = { { StringLookup.StringTable.gjoazyZf1pX(18288), (true)} }
          };
      }
    }

    /// <summary>
    /// Negative levels such as -1 leave the bed temperature unchanged; zero and above are applied.
    /// </summary>
    protected virtual void ApplyLevel(int level) {
      if (level >= 0) {
        LevelController.SetBedTemperature(level);
      }
    }

    protected virtual void ResetState() {
      LevelController.AJ5nfWKgbh();
      LevelController.nOHn3TGeRS();
    }

    /// <summary>
    /// Raises Failed only when a handler is attached, so having no subscribers is not an error.
    /// </summary>
    protected virtual void OnFailed(UnhandledExceptionEventArgs args) {
      Failed?.Invoke(this, args);
    }
  }
}
