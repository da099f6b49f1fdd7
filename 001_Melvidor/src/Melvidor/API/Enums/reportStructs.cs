/*
 * Declares a banner type and a stable or beta update type.
 */
#pragma warning disable

namespace Melvidor.API.Enums
{
    public enum BannerType
    {
        NewProjectMain
    }
}

namespace Melvidor.API.Enums
{
    public enum UpdateType
    {
        Stable,
        Beta,
    }
}
