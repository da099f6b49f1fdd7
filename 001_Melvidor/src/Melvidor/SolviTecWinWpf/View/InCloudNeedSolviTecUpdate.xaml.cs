/*
 * A panel shown when the cloud requires a newer version of the application. On Loaded it finds its
 * host WelcomeScreen, binds an UpdateViewModel built from the version passed to SetVersion, so
 * that value must be set before loading. It also rebuilds the footer from translated text plus a
 * clickable skip label. The host's key-press counter is the shared focus state: Tab moves it
 * between 0 (update button) and 1 (skip label), and Return acts on its current value. Update
 * clears the host's app settings, and skip returns to the welcome screen.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ViewModels.Update;
using Melvidor.View.Implementations;

namespace Melvidor.SolviTecWinWpf.View
{
	public partial class InCloudNeedSolviTecUpdate : Border, ViewContracts.IWidthAwareModel
	{
		private WelcomeScreen welcomeScreen;

		private string version;

		/// <summary>
		/// Replaced on every LoadModel call, so MoveFocus and the click handler always use the
		/// label currently in the footer.
		/// </summary>
		private Label skipLabel;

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

		public string GetVersion()
		{
			return version;
		}

		public void SetVersion(string value)
		{
			version = value;
		}

		private Label GetSkipLabel()
		{
			return skipLabel;
		}

		private void SetSkipLabel(Label obj)
		{
			skipLabel = obj;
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

		public InCloudNeedSolviTecUpdate()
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
					ActivateFocused();
					args.Handled = true;
				}
				if (args.Key == Key.Tab)
				{
					MoveFocus();
					args.Handled = true;
				}
			};
			// The icon is set once here from the resource repository and does not depend on the
			// host screen.
			Ico.Source = (ImageSource)ImageConversion.ImageConverter.ToBitmapImage(new ResourceRepository().GetResourceBy(StringResources.StringTable.GetMessage(2256)));
		}

		public void SetContext()
		{
			WelcomeScreen = (WelcomeScreen)((Grid)Parent).Parent;
			if (WelcomeScreen != null)
			{
				LoadModel();
				// With -1, the first Tab raises the counter to 0 and focuses UpdateButton. A
				// Return pressed before any Tab matches no case in ActivateFocused.
				WelcomeScreen.SetKeyPressCount(-1);
				Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new System.Action(delegate
				{
					FocusInit.Focus();
				}));
			}
		}

		public void LoadModel()
		{
			DataContext = new UpdateViewModel(WelcomeScreen, GetVersion());
			// Clearing first stops repeated LoadModel calls from stacking duplicate footer labels.
			Footer.Children.Clear();
			// Splitting on single spaces gives one styled label per word, each with a 5-unit right
			// margin. For example, "a  b" gives three labels, the middle one empty.
			string[] words = WelcomeScreen.Translate(StringResources.StringTable.GetMessage(2326)).Split(' ');
			foreach (string word in words)
			{
				Label wordLabel = new Label();
				wordLabel.Content = word;
				wordLabel.Style = Application.Current.Resources[StringResources.StringTable.GetMessage(2390)] as Style;
				wordLabel.Margin = new Thickness(0.0, 0.0, 5.0, 0.0);
				Footer.Children.Add(wordLabel);
			}
			Label newSkipLabel = new Label();
			newSkipLabel.Content = WelcomeScreen.Translate(StringResources.StringTable.GetMessage(2424));
			newSkipLabel.Style = Application.Current.Resources[StringResources.StringTable.GetMessage(2448)] as Style;
			SetSkipLabel(newSkipLabel);
			GetSkipLabel().MouseLeftButtonDown += SkipLabel_MouseLeftButtonDown;
			Footer.Children.Add(GetSkipLabel());
		}

		private void ActivateFocused()
		{
			// Only 0 and 1 act. Any other counter value, such as the -1 set on load, is ignored.
			switch (WelcomeScreen.GetKeyPressCount())
			{
			case 0:
				Update();
				break;
			case 1:
				SkipUpdate();
				break;
			}
		}

		private void MoveFocus()
		{
			// Worked cycle: -1 becomes 0 (update button), 0 becomes 1 (skip label), and 1 becomes
			// 2, which wraps back to 0.
			WelcomeScreen.SetKeyPressCount(WelcomeScreen.GetKeyPressCount() + 1);
			if (WelcomeScreen.GetKeyPressCount() > 1)
			{
				WelcomeScreen.SetKeyPressCount(0);
			}
			switch (WelcomeScreen.GetKeyPressCount())
			{
			case 0:
				UpdateButton.Focus();
				break;
			case 1:
				GetSkipLabel().Focus();
				break;
			}
		}

		private void UpdateButton_Click(object sender, RoutedEventArgs e)
		{
			Update();
		}

		private void Update()
		{
			WelcomeScreen.ClearAppSettings();
		}

		private void SkipLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			SkipUpdate();
		}

		private void SkipUpdate()
		{
			WelcomeScreen.ShowWelcomeScreen();
		}
	}
}
