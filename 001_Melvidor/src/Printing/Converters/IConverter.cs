/*
 * Generic contract that converts a value of T into another T.
 */
namespace Printing.Converters;

public interface IConverter<T>
{
	T Convert(T value);
}
