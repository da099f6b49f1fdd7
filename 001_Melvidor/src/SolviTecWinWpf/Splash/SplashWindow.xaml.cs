/*
 * Splash window showing an image from a resource URI and a label that joins a resource prefix with
 * the given version.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;

namespace SolviTecWinWpf.Splash
{
	public partial class SplashWindow : Window
	{
		public SplashWindow(string VERSION)
		{
			InitializeComponent();
			image.Source = new BitmapImage(new Uri(StringResources.StringTable.GetMessage(1818)));
			versionLabel.Content = StringResources.StringTable.GetMessage(1950) + VERSION;
		}
	}
}
