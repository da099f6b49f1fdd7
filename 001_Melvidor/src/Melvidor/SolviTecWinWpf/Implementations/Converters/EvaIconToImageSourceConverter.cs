/*
 * WPF binding converter that turns a bound value into a bitmap from the resource named "Eva_" plus
 * the value's text.
 */
using System.Globalization;
using System;
using System.Windows.Data;

using ImageConversion;
using Melvidor.View.Implementations;

namespace Melvidor.SolviTecWinWpf.Implementations.Converters;

public sealed class EvaIconToImageSourceConverter : IValueConverter
{
	private readonly ResourceRepository _resources;

	public EvaIconToImageSourceConverter()
	{
		_resources = new ResourceRepository();
	}

	/// <summary>
	/// For example, the value Save looks up "Eva_Save"; a null lookup result falls back to
	/// "Eva_Close".
	/// </summary>
	public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
		ImageConverter.ToBitmapImage(_resources.GetResourceBy($"Eva_{value}") ?? _resources.GetResourceBy("Eva_Close"));

	/// <summary>
	/// One-way only: converting back always throws.
	/// </summary>
	public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
		throw new Exception();
}
