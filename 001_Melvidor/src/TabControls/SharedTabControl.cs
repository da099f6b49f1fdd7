using System.Windows;
using System.Windows.Controls;
using Melvidor.SolviTecWinWpf.Implementations.Controls;

namespace TabControls;

/// <summary>
/// Represents a custom TabControl class.
/// </summary>
public class SharedTabControl : TabControl
{
    /// <summary>
    /// Gets the actual width of the tab control.
    /// </summary>
    /// <value>
    /// The actual width of the tab control.
    /// </value>
    public new virtual double ActualWidth => base.ActualWidth;

    /// <summary>
    /// Initializes the static members of the SharedTabControl class.
    /// </summary>
    static SharedTabControl()
    {
        // Keys the default style to TabControl, so this control uses the standard TabControl look
        // rather than needing a style of its own.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SharedTabControl),
            new FrameworkPropertyMetadata(typeof(TabControl)));
    }

    /// <summary>
    /// Returns a new instance of SharedTabItem as the container for an item in the control.
    /// </summary>
    protected override DependencyObject GetContainerForItemOverride()
    {
        // Every generated tab container is a SharedTabItem, never a plain TabItem.
        return new SharedTabItem();
    }
}
