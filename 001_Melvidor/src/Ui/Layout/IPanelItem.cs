/*
 * Contract for a panel entry with a name, header, label, size and selection state. Its three
 * events are exposed as add and remove method pairs: one plain change event and two that carry a
 * bool, one for activity and one for selection.
 */
using System;

namespace Ui.Layout;

public interface IPanelItem
{
    [System.Runtime.CompilerServices.SpecialName]
    void AddChanged(EventHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveChanged(EventHandler handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddActiveChanged(EventHandler<bool> handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveActiveChanged(EventHandler<bool> handler);

    [System.Runtime.CompilerServices.SpecialName]
    void AddSelectionChanged(EventHandler<bool> handler);

    [System.Runtime.CompilerServices.SpecialName]
    void RemoveSelectionChanged(EventHandler<bool> handler);

    string Name { get; set; }
    string Header { get; set; }

    [System.Runtime.CompilerServices.SpecialName]
    string GetLabel();

    [System.Runtime.CompilerServices.SpecialName]
    void SetLabel(string value);

    double Width { get; set; }
    double Height { get; set; }

    /// <summary>
    /// Selection is a method pair rather than a property, unlike Name, Header, Width and Height.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    bool IsSelected();

    [System.Runtime.CompilerServices.SpecialName]
    void SetSelected(bool value);
}
