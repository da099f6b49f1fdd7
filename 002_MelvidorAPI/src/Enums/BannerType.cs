/*
 * Banner slots, whose member names serve as keys of the JSON banners dictionary.
 */
using System.Reflection;

namespace Melvidor.API.Enums
{

    [Obfuscation(Exclude = true)]
    public enum BannerType
    {
        NewProjectMain
    }
}
