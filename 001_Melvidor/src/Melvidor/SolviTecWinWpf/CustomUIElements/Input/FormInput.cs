using System;
using System.Windows;
using System.Windows.Controls;
using TextInputs;

namespace Melvidor.SolviTecWinWpf.CustomUIElements.Input
{
    /// <summary>
    /// Text box with a label, an error state and message, an optional check mark, a tooltip and a
    /// placeholder shown by an inner PlaceholderTextBox in the template.
    /// </summary>
    public class FormInput : TextBox
    {
        #region Events

        /// <summary>
        /// Kept as a private delegate with add and remove methods instead of a public event;
        /// subscribers use AddErrorChangedHandler and RemoveErrorChangedHandler.
        /// </summary>
        private EventHandler? errorChanged;

        /// <summary>
        /// Subscribe to changes of the input error state.
        /// </summary>
        /// <param name="handler"></param>
        public void AddErrorChangedHandler(EventHandler handler)
        {
            errorChanged += handler;
        }

        /// <summary>
        /// Unsubscribe from changes of the input error state.
        /// </summary>
        /// <param name="handler"></param>
        public void RemoveErrorChangedHandler(EventHandler handler)
        {
            errorChanged -= handler;
        }
        #endregion

        #region DependencyProperty

        /// <summary>
        /// Get or set error state of the input.
        /// </summary>
        public static readonly DependencyProperty IsErrorProperty =
            DependencyProperty.Register(nameof(IsError), typeof(bool?), typeof(FormInput), new PropertyMetadata(null));

        /// <summary>
        /// Get or set if input has error label.
        /// </summary>
        public static readonly DependencyProperty HasErrorLabelProperty =
            DependencyProperty.Register(nameof(HasErrorLabel), typeof(bool), typeof(FormInput), new PropertyMetadata(true));

        private static readonly char checkmark = '✔';

        /// <summary>
        /// Set checkmark icon of input.
        /// </summary>
        public static readonly DependencyProperty CheckmarkProperty =
            DependencyProperty.Register(nameof(Checkmark), typeof(string), typeof(FormInput), new PropertyMetadata(checkmark.ToString()));

        /// <summary>
        /// Get or set label of the input.
        /// </summary>
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register(nameof(Label), typeof(string), typeof(FormInput), new PropertyMetadata(null));

        /// <summary>
        /// Get or set excepted error label message.
        /// </summary>
        public static readonly DependencyProperty ErrorLabelProperty =
            DependencyProperty.Register(nameof(ErrorLabel), typeof(string), typeof(FormInput), new PropertyMetadata(null));

        /// <summary>
        /// Get or set placeholder text of this element.
        /// </summary>
        public static readonly DependencyProperty PlaceholderProperty =
            DependencyProperty.Register(nameof(Placeholder), typeof(string), typeof(FormInput), new PropertyMetadata(null));

        /// <summary>
        /// Get or set tool tip text of this element.
        /// </summary>
        public static readonly DependencyProperty ToolTipTextProperty =
            DependencyProperty.Register(nameof(ToolTipText), typeof(string), typeof(FormInput), new PropertyMetadata(null));

        /// <summary>
        /// Get or set if input has checkmark.
        /// </summary>
        public static readonly DependencyProperty HasCorrectCheckmarkProperty =
            DependencyProperty.Register(nameof(HasCorrectCheckmark), typeof(bool), typeof(FormInput), new PropertyMetadata(false));

        /// <summary>
        /// Has tool Tip
        /// </summary>
        public static readonly DependencyProperty HasToolTipProperty =
            DependencyProperty.Register(nameof(HasToolTip), typeof(bool), typeof(FormInput), new PropertyMetadata(false));

        /// <summary>
        /// Tool tip duration
        /// </summary>
        public static readonly DependencyProperty ToolTipDurationProperty =
            DependencyProperty.Register(nameof(ToolTipDuration), typeof(int), typeof(FormInput), new PropertyMetadata(int.MaxValue));
        #endregion

        /// <summary>
        /// Indicator if there is an error in TextBox
        /// </summary>
        public bool? IsError
        {
            // The event is raised only from this setter, so a change made through a binding or a
            // direct SetValue on IsErrorProperty does not notify subscribers.
            get { return (bool?)GetValue(IsErrorProperty); }
            set
            {
                SetValue(IsErrorProperty, value);
                // The event fires on every set, even when the value is the same as before.
                errorChanged?.Invoke(this, new EventArgs());
            }
        }


        /// <summary>
        /// Indicator if there is error label of user input.
        /// </summary>
        public bool HasErrorLabel
        {
            get { return (bool)GetValue(HasErrorLabelProperty); }
            set { SetValue(HasErrorLabelProperty, value); }
        }


        /// <summary>
        /// Checkmark character at the bottom off the label
        /// </summary>
        public string Checkmark
        {
            get { return (string)GetValue(CheckmarkProperty); }
            set { SetValue(CheckmarkProperty, value); }
        }

        /// <summary>
        /// Label of the user input.
        /// </summary>
        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        /// <summary>
        /// Error label of the user input.
        /// </summary>
        public string ErrorLabel
        {
            get { return (string)GetValue(ErrorLabelProperty); }
            set { SetValue(ErrorLabelProperty, value); }
        }

        /// <summary>
        /// Placeholder added to the TextBox.
        /// </summary>
        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        /// <summary>
        /// Tool tip text.
        /// </summary>
        public string ToolTipText
        {
            get { return (string)GetValue(ToolTipTextProperty); }
            set { SetValue(ToolTipTextProperty, value); }
        }

        /// <summary>
        /// Indicator if should show checkmark char for correct input.
        /// </summary>
        public bool HasCorrectCheckmark
        {
            get { return (bool)GetValue(HasCorrectCheckmarkProperty); }
            set { SetValue(HasCorrectCheckmarkProperty, value); }
        }

        ///<summary>
        /// Indicator if element has tooltip.
        /// </summary>
        public bool HasToolTip
        {
            get { return (bool)GetValue(HasToolTipProperty); }
            set { SetValue(HasToolTipProperty, value); }
        }

        /// <summary>
        /// Time of how long the tooltip stay on screen
        /// </summary>
        public int ToolTipDuration
        {
            get { return (int)GetValue(ToolTipDurationProperty); }
            set { SetValue(ToolTipDurationProperty, value); }
        }

        /// <summary>
        /// Reset input to placeholder text
        /// </summary>
        public void ResetPlaceholder()
        {
            // The outer Text is set to the placeholder string itself, and the error state returns
            // to the not-validated null.
            Text = Placeholder;
            IsError = null;
            // The inner box exists only after the template is applied; before that only Text and
            // IsError are reset.
            if (GetTemplateChild("partTextBox") is PlaceholderTextBox textBox)
            {
                textBox.IsPlaceholder = true;
            }
        }

        /// <summary>
        /// Set input in focus state
        /// </summary>
        public void FocusEditor()
        {
            // The outer TextBox takes focus first, then the inner template box, so that keyboard
            // input reaches the editor that is actually shown.
            Focus();
            if (GetTemplateChild("partTextBox") is PlaceholderTextBox textBox)
            {
                textBox.Focus();
            }
        }

    }
}
