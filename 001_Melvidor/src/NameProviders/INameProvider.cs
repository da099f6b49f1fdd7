/*
 * Contract with a single method that returns a name string.
 */
namespace NameProviders
{
    public interface INameProvider
    {
        string GetName();
    }
}
