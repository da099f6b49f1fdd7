/*
 * Defines an account context menu that exposes avatar, initials, name, email and link captions as
 * dependency properties for a template to bind to. The static constructor registers every property
 * before any instance reads it. OnApplyTemplate checks that the menu's Style is the instance found
 * under a looked-up resource key, then picks named buttons and labels from the template, keeps one
 * button in PrimaryButton and makes the others open resource strings through the shell. Listeners
 * added with AddTemplateApplied are notified afterwards, whichever style is in use.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace UserProfileMenu
{
    public class AccountContextMenu : ContextMenu
	{
		/// <summary>
		/// Assigned only in the static constructor, like the other property fields; the three
		/// visibility properties default to Collapsed and the rest to null.
		/// </summary>
		public static readonly DependencyProperty AvatarVisibilityProperty;

		public static readonly DependencyProperty InitialsVisibilityProperty;

		public static readonly DependencyProperty TermsConditionsVisibilityProperty;

		public static readonly DependencyProperty AvatarProperty;

		public static readonly DependencyProperty UserNameProperty;

		public static readonly DependencyProperty InitialsProperty;

		public static readonly DependencyProperty EmailProperty;

		public static readonly DependencyProperty LogOutProperty;

		public static readonly DependencyProperty AccountManagementProperty;

		public static readonly DependencyProperty PrivacyPolicyProperty;

		public static readonly DependencyProperty TermsConditionsProperty;

		/// <summary>
		/// Backing delegate for AddTemplateApplied and RemoveTemplateApplied; it stays null until a
		/// handler is added.
		/// </summary>
		private EventHandler templateApplied;

		/// <summary>
		/// Set only when the style matches and the named button exists; otherwise it keeps its
		/// prior value, which is null for a new menu.
		/// </summary>
		public Button PrimaryButton;

		/// <summary>
		/// The wrappers below go through GetValue and SetValue, so bindings and styles see the same
		/// value; each cast relies on the type registered for that property.
		/// </summary>
		public Visibility AvatarVisibility
		{
			get
			{
				return (Visibility)GetValue(AvatarVisibilityProperty);
			}
			set
			{
				SetValue(AvatarVisibilityProperty, value);
			}
		}

		public Visibility InitialsVisibility
		{
			get
			{
				return (Visibility)GetValue(InitialsVisibilityProperty);
			}
			set
			{
				SetValue(InitialsVisibilityProperty, value);
			}
		}

		public string UserName
		{
			get
			{
				return (string)GetValue(UserNameProperty);
			}
			set
			{
				SetValue(UserNameProperty, value);
			}
		}

		public string Initials
		{
			get
			{
				return (string)GetValue(InitialsProperty);
			}
			set
			{
				SetValue(InitialsProperty, value);
			}
		}

		public string Email
		{
			get
			{
				return (string)GetValue(EmailProperty);
			}
			set
			{
				SetValue(EmailProperty, value);
			}
		}

		public string LogOut
		{
			get
			{
				return (string)GetValue(LogOutProperty);
			}
			set
			{
				SetValue(LogOutProperty, value);
			}
		}

		public string AccountManagement
		{
			get
			{
				return (string)GetValue(AccountManagementProperty);
			}
			set
			{
				SetValue(AccountManagementProperty, value);
			}
		}

		public string PrivacyPolicy
		{
			get
			{
				return (string)GetValue(PrivacyPolicyProperty);
			}
			set
			{
				SetValue(PrivacyPolicyProperty, value);
			}
		}

		public string TermsConditions
		{
			get
			{
				return (string)GetValue(TermsConditionsProperty);
			}
			set
			{
				SetValue(TermsConditionsProperty, value);
			}
		}

		public BitmapImage Avatar
		{
			get
			{
				return (BitmapImage)GetValue(AvatarProperty);
			}
			set
			{
				SetValue(AvatarProperty, value);
			}
		}

		public Visibility TermsConditionsVisibility
		{
			get
			{
				return (Visibility)GetValue(TermsConditionsVisibilityProperty);
			}
			set
			{
				SetValue(TermsConditionsVisibilityProperty, value);
			}
		}

		[SpecialName]
		public void AddTemplateApplied(EventHandler handler)
		{
			// Lock-free add: combine the handler with a snapshot, then swap the result in only if
			// the field still holds that snapshot. If another thread changed the field meanwhile,
			// CompareExchange returns the newer value and the loop retries with it, so no
			// concurrent addition is lost.
			EventHandler eventHandler = templateApplied;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref templateApplied, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		[SpecialName]
		public void RemoveTemplateApplied(EventHandler handler)
		{
			// Same compare-and-swap loop using Delegate.Remove; removing the last handler leaves
			// the field null.
			EventHandler eventHandler = templateApplied;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = System.Threading.Interlocked.CompareExchange(ref templateApplied, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public override void OnApplyTemplate()
		{
			// The base call comes first so that GetTemplateChild sees the parts of the newly
			// applied template.
			base.OnApplyTemplate();
			Style style = TryFindResource(StringResources.StringTable.GetMessage(14108)) as Style;
			// The comparison is by instance: with any other style, or when the key resolves to
			// nothing, every part lookup is skipped.
			if (style != null && style == Style)
			{
				// Because of the as casts, a missing part or one of another type yields null and
				// is skipped instead of throwing.
				Button button = GetTemplateChild(StringResources.StringTable.GetMessage(14164)) as Button;
				if (button != null)
				{
					PrimaryButton = button;
				}
				Button helpButton = GetTemplateChild(StringResources.StringTable.GetMessage(14192)) as Button;
				if (helpButton != null)
				{
					// UseShellExecute hands the string to the operating system shell, which opens
					// it with its default handler.
					helpButton.Click += (sender, e) => Process.Start(new ProcessStartInfo(ResourceStrings.Text05) { UseShellExecute = true });
				}
				Label privacyLabel = GetTemplateChild(StringResources.StringTable.GetMessage(14234)) as Label;
				if (privacyLabel != null)
				{
					// Labels have no Click event, so a left mouse press takes its place.
					privacyLabel.MouseLeftButtonDown += (sender, e) => Process.Start(new ProcessStartInfo(ResourceStrings.Text06) { UseShellExecute = true });
				}
				Label termsLabel = GetTemplateChild(StringResources.StringTable.GetMessage(14268)) as Label;
				if (termsLabel != null)
				{
					termsLabel.MouseLeftButtonDown += (sender, e) => Process.Start(new ProcessStartInfo(ResourceStrings.Text04) { UseShellExecute = true });
				}
				Label accountLabel = GetTemplateChild(StringResources.StringTable.GetMessage(14300)) as Label;
				if (accountLabel != null)
				{
					accountLabel.MouseLeftButtonDown += (sender, e) => Process.Start(new ProcessStartInfo(ResourceStrings.Text04) { UseShellExecute = true });
				}
			}
			// Raised on every template application, including when the style check failed; the
			// null-conditional call handles the case with no listeners.
			this.templateApplied?.Invoke(this, new EventArgs());
		}

		static AccountContextMenu()
		{
			// Runs once before the type is first used, so no property field is null when an
			// instance reads it.
			AvatarVisibilityProperty = DependencyProperty.Register(StringResources.StringTable.GetMessage(14332), typeof(Visibility), typeof(AccountContextMenu), new PropertyMetadata(Visibility.Collapsed));
			InitialsVisibilityProperty = DependencyProperty.Register(StringResources.StringTable.GetMessage(14368), typeof(Visibility), typeof(AccountContextMenu), new PropertyMetadata(Visibility.Collapsed));
			TermsConditionsVisibilityProperty = DependencyProperty.Register(StringResources.StringTable.GetMessage(14408), typeof(Visibility), typeof(AccountContextMenu), new PropertyMetadata(Visibility.Collapsed));
			AvatarProperty = DependencyProperty.Register(StringResources.StringTable.GetMessage(14462), typeof(BitmapImage), typeof(AccountContextMenu), new PropertyMetadata((object)null));
			UserNameProperty = DependencyProperty.Register(StringResources.StringTable.GetMessage(14478), typeof(string), typeof(AccountContextMenu), new PropertyMetadata((object)null));
			InitialsProperty = DependencyProperty.Register(StringResources.StringTable.GetMessage(14498), typeof(string), typeof(AccountContextMenu), new PropertyMetadata((object)null));
			EmailProperty = DependencyProperty.Register(StringResources.StringTable.GetMessage(14518), typeof(string), typeof(AccountContextMenu), new PropertyMetadata((object)null));
			LogOutProperty = DependencyProperty.Register(StringResources.StringTable.GetMessage(14532), typeof(string), typeof(AccountContextMenu), new PropertyMetadata((object)null));
			AccountManagementProperty = DependencyProperty.Register(StringResources.StringTable.GetMessage(14548), typeof(string), typeof(AccountContextMenu), new PropertyMetadata((object)null));
			PrivacyPolicyProperty = DependencyProperty.Register(StringResources.StringTable.GetMessage(5256), typeof(string), typeof(AccountContextMenu), new PropertyMetadata((object)null));
			TermsConditionsProperty = DependencyProperty.Register(StringResources.StringTable.GetMessage(14234), typeof(string), typeof(AccountContextMenu), new PropertyMetadata((object)null));
		}
	}
}
