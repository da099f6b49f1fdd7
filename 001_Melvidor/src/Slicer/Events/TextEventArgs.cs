/*
 * Event data carrying one text message, set on construction and replaceable afterwards.
 */
using System;
namespace Slicer.Events;

public class TextEventArgs : EventArgs
{
    private string message;

    public string GetText()
    {
        return this.message;
    }

    public void SetText(string value)
    {
        this.message = value;
    }

    public TextEventArgs(string message)
    {
        this.SetText(message);
    }
}
