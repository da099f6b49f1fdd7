/*
 * Enum whose values are Unknown 0, Printer 1 and Delete 2, the last set explicitly.
 */
namespace Modes
{
    public enum DeleteMode
    {
        Unknown,
        Printer,
        Delete = 2,
    }
}
