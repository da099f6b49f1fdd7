using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

/// <summary>
/// Custom progress ring control.
/// </summary>
public class SpinnerControl : Control
{
    #region DependencyProperty
    /// <summary>
    /// Set the animation loop.
    /// </summary>
    public static readonly DependencyProperty IsLoadingProperty =
        DependencyProperty.Register(nameof(IsLoading), typeof(bool), typeof(SpinnerControl), new PropertyMetadata(false));


    /// <summary>
    /// Set the diameter of the progress.
    /// </summary>
    public static readonly DependencyProperty DiameterProperty =
        DependencyProperty.Register(nameof(Diameter), typeof(double), typeof(SpinnerControl), new PropertyMetadata(100.0));

    /// <summary>
    /// Set the control progress thickness.
    /// </summary>
    public static readonly DependencyProperty ThicknessProperty =
        DependencyProperty.Register(nameof(Thickness), typeof(double), typeof(SpinnerControl), new PropertyMetadata(1.0));

    /// <summary>
    /// Set the control progress color.
    /// </summary>
    public static readonly DependencyProperty ColorProperty =
        DependencyProperty.Register(nameof(Color), typeof(Brush), typeof(SpinnerControl), new PropertyMetadata(Brushes.Black));

    /// <summary>
    /// Set the control progress cap.
    /// </summary>
    public static readonly DependencyProperty CapProperty =
        DependencyProperty.Register(nameof(Cap), typeof(PenLineCap), typeof(SpinnerControl), new PropertyMetadata(PenLineCap.Flat));

    #endregion
    /// <summary>
    /// Set the animation loop.
    /// </summary>
    public bool IsLoading
    {
        get { return (bool)GetValue(IsLoadingProperty); }
        set { SetValue(IsLoadingProperty, value); }
    }


    /// <summary>
    /// Set the diameter of the progress.
    /// </summary>
    public double Diameter
    {
        get { return (double)GetValue(DiameterProperty); }
        set { SetValue(DiameterProperty, value); }
    }

    /// <summary>
    /// Set progress thickness.
    /// </summary>
    public double Thickness
    {
        get { return (double)GetValue(ThicknessProperty); }
        set { SetValue(ThicknessProperty, value); }
    }

    /// <summary>
    /// Set progress color.
    /// </summary>
    public Brush Color
    {
        get { return (Brush)GetValue(ColorProperty); }
        set { SetValue(ColorProperty, value); }
    }

    /// <summary>
    /// Set progress cap.
    /// </summary>
    public PenLineCap Cap
    {
        get { return (PenLineCap)GetValue(CapProperty); }
        set { SetValue(CapProperty, value); }
    }

    /// <summary>
    /// Points the default style key at this type so the theme's style for SpinnerControl is picked
    /// up; without it the control would take the base Control style and show nothing.
    /// </summary>
    static SpinnerControl()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SpinnerControl), new FrameworkPropertyMetadata(typeof(SpinnerControl)));
    }

}

namespace Melvidor.SolviTecWinWpf.CustomUIElements.LoadingSpinner
{
    /// <summary>
    /// Convert Diameter and Thickness of the ProgressRing to valid StrokeDashArrray.
    /// </summary>
    public class DiameterAndThicknessToStrokeDashArrayConverter : IMultiValueConverter
    {
        /// <summary>
        /// Calculate the StrokeDashArrary
        /// </summary>
        /// <param name="values">Diameter and Thickness of the ProgressRing</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns>StrokeDashArrary</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Too few values, or a value that does not parse as a number, yields a single zero
            // dash instead of an exception, which occurs while bindings are still unresolved.
            if (values.Length < 2
                || !double.TryParse(values[0].ToString(), out double diameter)
                || !double.TryParse(values[1].ToString(), out double thickness))
            {
                return new DoubleCollection() { 0.0 };
            }
            // Circumference of the ring, which the dash pattern divides into a visible arc and a
            // gap.
            double length = Math.PI * diameter;
            // Three quarters of the circumference is drawn and one quarter left open, giving the
            // spinning arc its gap.
            double dashLength = length * 0.75;
            double dashGap = length - dashLength;
            // Dash lengths in a StrokeDashArray are multiples of the stroke thickness, so both are
            // divided by it. Example: diameter 100 and thickness 4 give a circumference of about
            // 314.16, a dash of 235.62 and a gap of 78.54, returned as about 58.9 and 19.6. A
            // thickness of zero gives infinite values.
            return new DoubleCollection() { dashLength / thickness, dashGap / thickness };
        }

        /// <summary>
        /// NotImplementedException.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings are supported; a two-way binding through this converter
            // throws.
            throw new NotImplementedException();
        }
    }
}
