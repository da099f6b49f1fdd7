/*
 * Contract for objects that report an integer priority through a method.
 */
namespace Ranking;

public interface IRanked
{
    [System.Runtime.CompilerServices.SpecialName]
    int GetPriority();
}
