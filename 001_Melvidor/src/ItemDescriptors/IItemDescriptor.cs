/*
 * Contract for an item with settable name, header, tooltip, width, height and enabled state;
 * Clicked carries no data, while Toggled and Changed carry a bool.
 */
using System;

namespace ItemDescriptors
{
    public interface IItemDescriptor
    {
        event EventHandler Clicked;
        event EventHandler<bool> Toggled;
        event EventHandler<bool> Changed;
        string Name { get; set; }
        string Header { get; set; }
        string Tooltip { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        bool IsEnabled { get; set; }
    }
}
