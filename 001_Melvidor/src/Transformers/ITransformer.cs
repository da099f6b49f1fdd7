/*
 * Generic contract that maps a value of type T to another value of type T.
 */
namespace Transformers
{
    public interface ITransformer<T>
    {
        T Transform(T value);
    }
}
