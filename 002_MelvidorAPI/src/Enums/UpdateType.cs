/*
 * Release channels, whose member names serve as keys of the JSON updates dictionary.
 */
using System.Reflection;

namespace Melvidor.API.Enums
{
    [Obfuscation(Exclude = true)]
    public enum UpdateType
    {
        Stable,

        Beta
    }
}
