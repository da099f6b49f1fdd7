using System.Windows;
using System.Windows.Controls;
using StringResources;

namespace TextInputs;

/// <summary>
/// Custom UI Input, which simulates text row placeholder. Placeholder is visible when TextBox is empty and doesn't have focus. It's automatically setting false when focus is set, or text is typed.
/// </summary>
public class PlaceholderTextBox : TextBox
{
    /// <summary>
    /// The placeholder is shown by writing it into Text. IsPlaceholder lets styles tell that text
    /// apart from real input.
    /// </summary>
    public static readonly DependencyProperty PlaceholderProperty;

    public static readonly DependencyProperty IsPlaceholderProperty;

    static PlaceholderTextBox()
    {
        PlaceholderProperty = DependencyProperty.Register(StringTable.GetMessage(14052), typeof(string),
            typeof(PlaceholderTextBox), new PropertyMetadata(null));
        IsPlaceholderProperty = DependencyProperty.Register(StringTable.GetMessage(14078), typeof(bool),
            typeof(PlaceholderTextBox), new PropertyMetadata(false));
    }

    /// <summary>
    /// Invoked at the end of XAML query. Sets the placeholder.
    /// </summary>
    public override void EndInit()
    {
        // Set before base.EndInit, so an empty control starts in the placeholder state once its XAML
        // has been loaded.
        if (string.IsNullOrWhiteSpace(Text))
        {
            IsPlaceholder = true;

            Text = Placeholder;
        }
        base.EndInit();
    }

    /// <summary>
    /// Placeholder text property
    /// </summary>
    public string Placeholder
    {
        get => (string) GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    /// <summary>
    /// Flag property saying if TextBox has text typed or empty with set placeholder.
    /// </summary>
    public bool IsPlaceholder
    {
        get => (bool) GetValue(IsPlaceholderProperty);
        set => SetValue(IsPlaceholderProperty, value);
    }

    /// <summary>
    /// Restores placeholder after control focus changed without text input.
    /// </summary>
    protected override void OnLostFocus(RoutedEventArgs e)
    {
        // Text made only of whitespace counts as empty and is replaced by the placeholder.
        if (string.IsNullOrWhiteSpace(Text))
        {
            // The flag is raised before Text changes, so anything reacting to the change already
            // sees the placeholder state.
            IsPlaceholder = true;

            Text = Placeholder;
        }

        base.OnLostFocus(e);
    }

    /// <summary>
    /// Sets placeholder as invalid if any text is typed or control TextBox has focus.
    /// </summary>
    protected override void OnGotFocus(RoutedEventArgs e)
    {
        // Removes the placeholder before editing starts, so the user never edits the placeholder
        // text itself.
        if (Text == Placeholder)
        {
            Text = string.Empty;
        }

        // Cleared on every focus, even when the box already held real text.
        IsPlaceholder = false;

        base.OnGotFocus(e);
    }
}
