/*
 * Adds two helpers for mixing WPF and System.Drawing code: turning a solid WPF brush into a
 * drawing color, and restarting a System.Timers.Timer.
 */
using System.Drawing;
using System.Timers;
using System;
using System.Windows.Media;
using Color = System.Drawing.Color;
using Brush = System.Windows.Media.Brush;

namespace WpfWinFormsInterop
{
    public static class InteropExtensions
    {
        /// <summary>
        /// How to Convert a System.Windows.Media Color to System.Drawing Color
        /// </summary>
        /// <param name="brush"></param>
        /// <returns></returns>
        public static Color ToDrawingColor(this Brush brush)
        {
            if (brush is SolidColorBrush scb)
            {
                // Alpha is not copied, because the three-argument FromArgb makes the color fully
                // opaque; any other brush type reaches the throw.
                return Color.FromArgb(scb.Color.R, scb.Color.G, scb.Color.B);
            }
            throw new NotImplementedException();
        }

        public static void RestartTimer(this Timer timer)
        {
            // Stopping and then starting makes the timer count its full Interval again from now.
            timer.Stop();
            timer.Start();
        }
    }
}
