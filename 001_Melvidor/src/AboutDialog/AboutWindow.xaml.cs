/*
 * Initializes the about window, sets its image from a URI assembled from string parts and shows
 * the constructor's version after a fixed label prefix.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace AboutDialog
{
    public partial class AboutWindow : Window
    {
        public AboutWindow(string version)
        {
            InitializeComponent();

            this.image.Source = new BitmapImage(new Uri("aW1hZ2Vz"

            + "L2JnX2Fib3V0.png" + ""));

            this.versionLabel.Content = "VmVyc2lvbiA=" + version;
        }
    }
}
