/*
 * Event data that carries a typed payload and a Modes.DeleteMode source. Both are fixed by the
 * constructor and read through getter methods, not properties.
 */
using System;

namespace Events
{
  public class ValueChangedEventArgs<TPayload> : EventArgs
  {
    private readonly TPayload payload;
    private readonly Modes.DeleteMode source;

    public ValueChangedEventArgs(
      Modes.DeleteMode source,
      TPayload payload)
    {
      this.source = source;
      this.payload = payload;
    }

    public TPayload GetPayload() => this.payload;

    public Modes.DeleteMode GetSource() => this.source;
  }
}
