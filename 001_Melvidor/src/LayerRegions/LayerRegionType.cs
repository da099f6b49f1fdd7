/*
 * Layer region kinds numbered 1 to 7, with no zero member.
 */
namespace LayerRegions
{
    public enum LayerRegionType
    {
        Top = 1,
        Visible = 2,
        Bottom = 3,
        Invisible = 4,
        Bridge = 5,
        Small = 6,
        SmallTop = 7,
    }
}
