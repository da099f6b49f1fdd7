/*
 * Lets a WPF tab item act as a grid column, adding a bindable edited flag and mapping each
 * IGridColumn member onto the inherited TabItem property.
 */
using System.Windows;
using System.Windows.Controls;
using Tabs.Models;

namespace Melvidor.SolviTecWinWpf.Implementations.Controls;

public class SharedTabItem : TabItem, IGridColumn
{

    /// <summary>
    /// Defaults to false; being a dependency property, bindings and styles can set it.
    /// </summary>
    public static readonly DependencyProperty IsEditedProperty =
        DependencyProperty.Register(
            nameof(IsEdited),
            typeof(bool),
            typeof(SharedTabItem),
            new PropertyMetadata(false));

    public bool IsEdited
    {
        get => (bool)GetValue(IsEditedProperty);
        set => SetValue(IsEditedProperty, value);
    }

    static SharedTabItem()
    {
        // Reuses the TabItem style key, so this subclass takes the theme's TabItem look without
        // needing its own style.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SharedTabItem), new FrameworkPropertyMetadata(typeof(TabItem)));
    }

    public string HederTranslationKey { get; set; }

    byte IGridColumn.Visibility
    {
        // The byte holds the enum's numeric value: 0, 1 and 2 stand for Visible, Hidden and
        // Collapsed.
        get => (byte)Visibility ;
        set => Visibility = (Visibility)value;
    }


    public void SetTooltip(string tooltip)
    {
        ToolTip = tooltip;
    }

    object IGridColumn.Header
    {
        get => Header;
        set => Header = value;
    }

    object IGridColumn.Content
    {
        get => Content;
        set => Content = value;
    }

    /// <summary>
    /// Gives the width after layout, which can differ from the requested Width below.
    /// </summary>
    double IGridColumn.ActualWidth => ActualWidth;

    double IGridColumn.Width
    {
        get => Width;
        set => Width = value;
    }

    double IGridColumn.Height
    {
        get => Height;
        set => Height = value;
    }
}
