/*
 * A panel shown while a cloud connection runs. On Loaded it finds its host WelcomeScreen through
 * the parent Grid, binds a ConnectingViewModel, resets the host's key-press counter and defers
 * focus to FocusInit. Cancelling, by button click or by Return after Tab, stops the task passed
 * through SetTask on the current window's archive and shows the welcome screen again. SetTask
 * should therefore run before the user can cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ViewModels.Connecting;
using Melvidor.Threading.Enums;

namespace Melvidor.SolviTecWinWpf.View
{
	public partial class ConnectingToCloud : Border, ViewContracts.IWidthAwareModel
	{
		private WelcomeScreen welcomeScreen;

		private SolviTecTasks task;

		/// <summary>
		/// Only Tab sets this and nothing here clears it, so Return does nothing until Tab has been
		/// pressed once.
		/// </summary>
		private bool cancelFocused;

		private bool isFullWidth;

		public WelcomeScreen WelcomeScreen
		{
			get
			{
				return welcomeScreen;
			}
			private set
			{
				welcomeScreen = value;
			}
		}

		public SolviTecTasks GetTask()
		{
			return task;
		}

		public void SetTask(SolviTecTasks value)
		{
			task = value;
		}

		public bool IsFullWidth
		{
			get
			{
				return isFullWidth;
			}
			set
			{
				isFullWidth = value;
			}
		}

		public ConnectingToCloud()
		{
			InitializeComponent();
			Loaded += delegate
			{
				SetContext();
			};
			KeyDown += delegate(object _, KeyEventArgs args)
			{
				if (args.Key == Key.Return)
				{
					ToCancel();
					args.Handled = true;
				}
				if (args.Key == Key.Tab)
				{
					ToCancelButton();
					args.Handled = true;
				}
			};
		}

		public void SetContext()
		{
			// The border must sit directly in a Grid whose parent is a WelcomeScreen, or the cast
			// throws. A Grid with no parent leaves WelcomeScreen null and skips setup.
			WelcomeScreen = (WelcomeScreen)((Grid)Parent).Parent;
			if (WelcomeScreen != null)
			{
				LoadModel();
				WelcomeScreen.SetKeyPressCount(-1);
				// ContextIdle priority runs the focus call after pending layout and input work, so
				// focus lands on the loaded control.
				Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(delegate
				{
					FocusInit.Focus();
				}));
			}
		}

		public void LoadModel()
		{
			DataContext = new ConnectingViewModel(WelcomeScreen);
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			Cancel();
			e.Handled = true;
		}

		private void Cancel()
		{
			WelcomeScreen.GetUserSession().GetCurrentWindow().GetArchive().Stop(GetTask());
			WelcomeScreen.ShowWelcomeScreen();
		}

		private void ToCancel()
		{
			if (cancelFocused)
			{
				Cancel();
			}
		}

		private void ToCancelButton()
		{
			cancelFocused = true;
			CancelButton.Focus();
		}
	}
}
