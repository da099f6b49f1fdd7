using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Melvidor.SolviTecWinWpf.CustomUIElements.Tiles;

/// <summary>
/// Tile button that acts as a radio choice when IsRadio is true and as a toggle otherwise;
/// selection is driven by a left-button press on the template's root border, not by the Button
/// click.
/// </summary>
public class RadioItem : Button
{
    #region Dependency Properties

    public static readonly DependencyProperty IsSelectedProperty =
        DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(RadioItem), new PropertyMetadata(false));

    public static readonly DependencyProperty IsRadioProperty =
        DependencyProperty.Register(nameof(IsRadio), typeof(bool), typeof(RadioItem), new PropertyMetadata(false));

    public static readonly DependencyProperty HasNewLabelProperty =
        DependencyProperty.Register(nameof(HasNewLabel), typeof(bool), typeof(RadioItem), new PropertyMetadata(false));

    /// <summary>
    /// Shared default glyph for the Checkmark property; every RadioItem starts with the same value
    /// until Checkmark is set.
    /// </summary>
    private static readonly char checkmark = '✔';

    public static readonly DependencyProperty CheckmarkProperty =
        DependencyProperty.Register(nameof(Checkmark), typeof(string), typeof(RadioItem), new PropertyMetadata(checkmark.ToString()));

    public static readonly DependencyProperty H1Property =
        DependencyProperty.Register(nameof(H1), typeof(string), typeof(RadioItem), new PropertyMetadata(null));

    public static readonly DependencyProperty H2Property =
        DependencyProperty.Register(nameof(H2), typeof(string), typeof(RadioItem), new PropertyMetadata(null));

    public static readonly DependencyProperty NewProperty =
        DependencyProperty.Register(nameof(New), typeof(string), typeof(RadioItem), new PropertyMetadata(null));

    public static readonly DependencyProperty TileImageProperty =
        DependencyProperty.Register(nameof(TileImage), typeof(BitmapImage), typeof(RadioItem), new PropertyMetadata(null));

    #endregion

    #region Events

    /// <summary>
    /// Raised when radio group state of the button change.
    /// </summary>
    public event EventHandler? RadioStateChanged;


    /// <summary>
    /// Raised when any state of the button change.
    /// </summary>
    public event EventHandler? StateChanged;
    #endregion

    /// <summary>
    /// This function is called after XAML has been loaded and parsed.
    /// Here we can get access to the objects and set event handlers.
    /// </summary>
    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // Find custom radio button style
        var style = TryFindResource("SolviTecStylesCustomUIElementsButtonsCustomButtonControlStyle") as Style;
        // The handler is attached only when the control uses this exact style, so a tile with any
        // other style gets no selection behaviour from the mouse.
        if (style != null && style == Style)
        {
            // Get a part of the template and set a click event handler
            var border = GetTemplateChild("rootBorder") as Border;
            if (border != null)
            {
                // This runs on every template application, so a template applied again to the same
                // border would attach the handler a second time.
                border.MouseLeftButtonDown += MouseLeftButtonDownEventHandler;
            }
        }
    }

    /// <summary>
    /// Invoked the Button custom radio button.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MouseLeftButtonDownEventHandler(object sender, MouseButtonEventArgs e)
    {
        // A radio item always ends up selected on a press, while a toggle item flips; a press on
        // an already selected radio item therefore leaves it unchanged.
        bool setSelections = IsRadio || !IsSelected;
        {
            // Only a real change of IsSelected is written, and RadioStateChanged fires only when
            // the item has just become selected, so a group can clear its other items without
            // hearing about deselection.
            if (setSelections != IsSelected)
            {
                IsSelected = setSelections;
                if (IsSelected)
                {
                    RadioStateChanged?.Invoke(this, e);
                }
            }
            // StateChanged fires on every press, even when IsSelected did not change.
            StateChanged?.Invoke(this, e);
        }
    }

    /// <summary>
    /// Set edge color if the control is selected.
    /// </summary>
    public bool IsSelected
    {
        get { return (bool)GetValue(IsSelectedProperty); }
        set { SetValue(IsSelectedProperty, value); }
    }

    /// <summary>
    /// Set custom radio button behavior.
    /// </summary>
    public bool IsRadio
    {
        get { return (bool)GetValue(IsRadioProperty); }
        set { SetValue(IsRadioProperty, value); }
    }

    /// <summary>
    /// Show new label on the top of the button.
    /// </summary>
    public bool HasNewLabel
    {
        get { return (bool)GetValue(HasNewLabelProperty); }
        set { SetValue(HasNewLabelProperty, value); }
    }

    /// <summary>
    /// Set checkmark text.
    /// </summary>
    public string Checkmark
    {
        get { return (string)GetValue(CheckmarkProperty); }
        set { SetValue(CheckmarkProperty, value); }
    }

    /// <summary>
    /// Set H1 text.
    /// </summary>
    public string H1
    {
        get { return (string)GetValue(H1Property); }
        set { SetValue(H1Property, value); }
    }

    /// <summary>
    /// Set H2 text.
    /// </summary>
    public string H2
    {
        get { return (string)GetValue(H2Property); }
        set { SetValue(H2Property, value); }
    }

    /// <summary>
    /// Set the new label text.
    /// </summary>
    public string New
    {
        get { return (string)GetValue(NewProperty); }
        set { SetValue(NewProperty, value); }
    }

    /// <summary>
    /// Set the image of the button.
    /// </summary>
    public BitmapImage TileImage
    {
        get { return (BitmapImage)GetValue(TileImageProperty); }
        set { SetValue(TileImageProperty, value); }
    }
}
