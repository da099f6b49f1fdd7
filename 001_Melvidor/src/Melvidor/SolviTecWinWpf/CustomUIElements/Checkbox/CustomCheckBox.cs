using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Melvidor.SolviTecWinWpf.CustomUIElements.Checkbox
{
    /// <summary>
    /// Check box drawn from its own template; clicks on the root border or the label, and the Enter
    /// key, flip IsChecked.
    /// </summary>
    public class CustomCheckBox : Control
    {
        #region Events

        public event EventHandler? StateChanged;
        #endregion

        #region Dependency Properties
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register(nameof(IsChecked), typeof(bool), typeof(CustomCheckBox), new PropertyMetadata(false));

        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register(nameof(Label), typeof(string), typeof(CustomCheckBox), new PropertyMetadata(string.Empty));

        private static readonly char checkmark = '✔';

        public static readonly DependencyProperty CheckmarkProperty =
            DependencyProperty.Register(nameof(Checkmark), typeof(string), typeof(CustomCheckBox), new PropertyMetadata(checkmark.ToString()));

        #endregion

        /// <summary>
        /// This function is called after XAML has been loaded and parsed.
        /// Here we can get access to the objects and set event handlers.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Find custom checkbox style
            if (TryFindResource("SolviTecStylesCustomUIElementsCheckboxCustomCheckBoxControlStyle") is Style style && style == Style)
            {
                // Get a part of the template and set a click event handler
                if (GetTemplateChild("rootBorder") is Border border)
                {
                    border.MouseLeftButtonDown += BorderMouseLeftButtonDown;
                }

                // The label is wired to the same handler so that a click on the text toggles the
                // box too.
                if (GetTemplateChild("Label") is Label label)
                {
                    label.MouseLeftButtonDown += BorderMouseLeftButtonDown;
                }
            }
        }

        /// <summary>
        /// Invoked when checkbox has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BorderMouseLeftButtonDown(object? sender, MouseButtonEventArgs? e)
        {
            // Every press flips the state and StateChanged always follows it.
            IsChecked = !IsChecked;
            StateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Set checked on enter key click.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Enter)
            {
                // The keyboard path passes null for sender and event arguments, so StateChanged
                // handlers must accept null event data.
                BorderMouseLeftButtonDown(null, null);
            }
        }

        /// <summary>
        /// Set checkbox state.
        /// </summary>
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// Set checkbox label.
        /// </summary>
        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        /// <summary>
        /// Set checkbox sign.
        /// </summary>
        public string Checkmark
        {
            get { return (string)GetValue(CheckmarkProperty); }
            set { SetValue(CheckmarkProperty, value); }
        }
    }
}
