/*
 * Text box whose template hosts a PasswordBox named PART_PasswordBox. It forwards focus to that
 * box, relays its change and focus events as this control's own, and shows a placeholder while the
 * box is empty. Password is read straight from the template part, so it returns an empty string
 * before the template is applied. Its setter only stores the dependency property and does not fill
 * the box; SetPassword does that. Label, placeholder text and the error flag are plain dependency
 * properties for the template to bind.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Melvidor.SolviTecWinWpf.CustomUIElements.Password
{
    class FormPassword : TextBox
    {
        public static readonly DependencyProperty PasswordProperty =
          DependencyProperty.Register(nameof(Password), typeof(string), typeof(FormPassword), new PropertyMetadata(null));

        public static readonly DependencyProperty PasswordLabelProperty =
          DependencyProperty.Register(nameof(PasswordLabel), typeof(string), typeof(FormPassword), new PropertyMetadata(null));

        public static readonly DependencyProperty PasswordPlaceholderProperty =
          DependencyProperty.Register(nameof(PasswordPlaceholder), typeof(string), typeof(FormPassword), new PropertyMetadata(null));

        public static readonly DependencyProperty PlaceholderVisibilityProperty =
          DependencyProperty.Register(nameof(PlaceholderVisibility), typeof(Visibility), typeof(FormPassword), new PropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty IsErrorProperty =
           DependencyProperty.Register(nameof(IsError), typeof(bool), typeof(FormPassword), new PropertyMetadata(false));

        /// <summary>
        /// Null until OnApplyTemplate finds the part; ClearPassword and SetPassword expect it to be
        /// set.
        /// </summary>
        private PasswordBox PART_PasswordBox;

        public event EventHandler PasswordChanged;
        public event EventHandler PasswordGotFocus;
        public event EventHandler PasswordLostFocus;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            PART_PasswordBox = GetTemplateChild("PART_PasswordBox") as PasswordBox;

            if (PART_PasswordBox != null)
            {
                PART_PasswordBox.PasswordChanged += PART_PasswordBox_PasswordChanged;
                PART_PasswordBox.GotFocus += PART_PasswordBox_GotFocus;
                PART_PasswordBox.LostFocus += PART_PasswordBox_LostFocus;
            }
        }

        /// <summary>
        /// Moves keyboard focus to the inner password box, so typing goes there and not into this
        /// text box's own text.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            PART_PasswordBox?.Focus();
        }

        public string PasswordLabel
        {
            get => (string)GetValue(PasswordLabelProperty);
            set => SetValue(PasswordLabelProperty, value);
        }

        public string PasswordPlaceholder
        {
            get => (string)GetValue(PasswordPlaceholderProperty);
            set => SetValue(PasswordPlaceholderProperty, value);
        }

        public Visibility PlaceholderVisibility
        {
            get => (Visibility)GetValue(PlaceholderVisibilityProperty);
            set => SetValue(PlaceholderVisibilityProperty, value);
        }

        public bool IsError
        {
            get => (bool)GetValue(IsErrorProperty);
            set => SetValue(IsErrorProperty, value);
        }

        public string Password
        {
            get
            {
                // Looks the part up again on each read instead of using the field; both give the
                // same box once the template is applied.
                var passwordBox = GetTemplateChild("PART_PasswordBox") as PasswordBox;

                if (passwordBox != null)
                    return passwordBox.Password;
                else
                    return string.Empty;
            }
            set => SetValue(PasswordProperty, value);
        }

        /// <summary>
        /// Setting the box's Password raises its PasswordChanged, so subscribers to this control's
        /// PasswordChanged are told as well; the error flag is reset here too.
        /// </summary>
        public void ClearPassword()
        {
            PART_PasswordBox.Password = string.Empty;
            IsError = false;
            PlaceholderVisibility = Visibility.Visible;
        }

        public void SetPassword(string password)
        {
            // The placeholder is updated through the same PasswordChanged handler.
            PART_PasswordBox.Password = password;
        }

        private void PART_PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Hidden keeps the placeholder's layout space, so the field does not shift while
            // typing.
            PlaceholderVisibility = PART_PasswordBox.Password.Length > 0 ? Visibility.Hidden : Visibility.Visible;
            // Relays the original routed event args, with this control as the sender.
            PasswordChanged?.Invoke(this, e);
        }

        private void PART_PasswordBox_GotFocus(object sender, RoutedEventArgs e)
        {
            PasswordGotFocus?.Invoke(this, e);
        }

        private void PART_PasswordBox_LostFocus(object sender, RoutedEventArgs e)
        {
            PasswordLostFocus?.Invoke(this, e);
        }
    }
}
