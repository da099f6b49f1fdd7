/*
 * Contract for a typed, Try-style lookup of a value by string key.
 */
namespace Lookups
{
    public interface ILookup
    {
        bool TryGetValue2<T>(string key, out T value);
    }
}
