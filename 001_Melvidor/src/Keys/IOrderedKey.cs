/*
 * Contract for items carrying an integer order, a string key and a validity check.
 */
namespace Keys;

public interface IOrderedKey
{
    [System.Runtime.CompilerServices.SpecialName]
    int GetOrder();

    [System.Runtime.CompilerServices.SpecialName]
    string GetKey();

    bool IsValid();
}
