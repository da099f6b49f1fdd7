/*
 * Maps each ContourType to a pair of colors: a per-role color and an optional outline color.
 * GetColors holds the single switch, and GetOutlineColor exposes only the outline part of that
 * pair. At type initialization, visibleRoles asks GetOutlineColor about every enum value and keeps
 * those whose outline is non-null. Entrances, exits, jumps, retractions, Unknown and any value
 * that falls to the default arm are therefore left out. ColorToString turns a color into a
 * fixed-length hex string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using Printing.Enums;

namespace PathVisualization
{
    public static class PathColorPalette
    {
        /// <summary>
        /// Outline shared by the model, infill, bridge and one-line roles. It is a mutable static
        /// field that GetColors reads on every call, so reassigning it changes later results
        /// without touching visibleRoles.
        /// </summary>
        public static Color PrimaryColor = Color.FromArgb(255, 0, 172, 255);

        /// <summary>
        /// Outline for support, support-interface and waste-tower-support roles when the dimmed
        /// flag is false.
        /// </summary>
        public static Color SecondaryColor = Color.FromArgb(255, 200, 200, 200);

        /// <summary>
        /// Outline for raft, brim and waste-tower-raft roles.
        /// </summary>
        public static Color RaftColor = Color.FromArgb(255, 170, 170, 170);

        public static Color HighlightColor = Color.FromArgb(255, 255, 255, 0);

        /// <summary>
        /// Outline returned for ContourType.Seam.
        /// </summary>
        public static Color SeamColor = Color.FromArgb(255, 0, 89, 131);

        /// <summary>
        /// Outline returned for ContourType.Pause.
        /// </summary>
        public static Color PauseColor = Color.Red;

        /// <summary>
        /// The three-argument FromArgb sets alpha to 255. When the dimmed flag is true, six support
        /// roles return this color as both elements of their pair.
        /// </summary>
        public static Color DimmedColor = Color.FromArgb(141, 186, 240);

        /// <summary>
        /// Static initializers run in text order, so the color fields above are already set when
        /// this query calls GetColors. Moving this field above them would build the set from
        /// default colors. Membership depends only on whether the outline is null. The query uses
        /// the default b = false, which is harmless, because the dimmed branch is also non-null.
        /// </summary>
        private static readonly HashSet<ContourType> visibleRoles = (from n in Enum.GetValues(typeof(ContourType)).Cast<ContourType>()
                                                                     where GetOutlineColor(n).HasValue
                                                                     select n).ToHashSet();

        /// <summary>
        /// Returns the shared instance, not a copy. If a caller adds or removes roles, every later
        /// caller sees the change.
        /// </summary>
        public static HashSet<ContourType> GetVisibleRoles()
        {
            return visibleRoles;
        }

        /// <summary>
        /// For the six dimmable support roles, b picks between the pairs. SupportInfill gives
        /// SecondaryColor when b is false and DimmedColor when b is true. All other roles ignore b.
        /// A null result, as for ModelContourExit or Jump, means the role has no outline and is not
        /// in the visible set.
        /// </summary>
        public static Color? GetOutlineColor(ContourType a, bool b = false)
        {
            return GetColors(a, b).Item2;
        }

        /// <summary>
        /// Item1 is a distinct per-role color. Item2 groups roles into a few families:
        /// PrimaryColor, SecondaryColor, RaftColor, SeamColor, PauseColor, DimmedColor or null. A
        /// new Tuple is built on every call, and the color fields are read at call time.
        /// </summary>
        private static Tuple<Color, Color?> GetColors(ContourType a, bool b = false)
        {
            // Only the six support arms that test b have two outcomes. Each other arm is fixed,
            // such as Raft giving Chocolate with RaftColor.
            return a switch
            {
                ContourType.ModelContour => new Tuple<Color, Color?>(Color.Teal, PrimaryColor),
                ContourType.ModelContourOut => new Tuple<Color, Color?>(Color.Yellow, PrimaryColor),
                ContourType.ModelContourBottom => new Tuple<Color, Color?>(Color.BlueViolet, PrimaryColor),
                ContourType.ModelContourBridge => new Tuple<Color, Color?>(Color.Cyan, PrimaryColor),
                ContourType.FirstLayerModelContour => new Tuple<Color, Color?>(Color.DarkGreen, PrimaryColor),
                ContourType.FirstLayerModelFill => new Tuple<Color, Color?>(Color.DarkOliveGreen, PrimaryColor),
                ContourType.ModelContourEntrance => new Tuple<Color, Color?>(Color.FromArgb(255, 204, 0), null),
                ContourType.ModelContourBottomEntrance => new Tuple<Color, Color?>(Color.FromArgb(255, 204, 0), null),
                ContourType.ModelContourExit => new Tuple<Color, Color?>(Color.Fuchsia, null),
                ContourType.VisibleDefBottomInfill => new Tuple<Color, Color?>(Color.DarkGoldenrod, PrimaryColor),
                ContourType.VisibleDefTopInfill => new Tuple<Color, Color?>(Color.Goldenrod, PrimaryColor),
                ContourType.VisibleInfill => new Tuple<Color, Color?>(Color.DarkGoldenrod, PrimaryColor),
                ContourType.VisibleDefBottomContour => new Tuple<Color, Color?>(Color.DarkGoldenrod, PrimaryColor),
                ContourType.ModelInvisibleContour => new Tuple<Color, Color?>(Color.LightGreen, PrimaryColor),
                ContourType.ModelInvisibleContourBridge => new Tuple<Color, Color?>(Color.Cyan, PrimaryColor),
                ContourType.ModelContourStart => new Tuple<Color, Color?>(Color.LightGreen, PrimaryColor),
                ContourType.ModelContourStartBottom => new Tuple<Color, Color?>(Color.DarkViolet, PrimaryColor),
                ContourType.ModelInvisibleContourOut => new Tuple<Color, Color?>(Color.GreenYellow, PrimaryColor),
                ContourType.ModelInvisibleContourBottom => new Tuple<Color, Color?>(Color.DarkViolet, PrimaryColor),
                ContourType.InvisibleInfill => new Tuple<Color, Color?>(Color.LawnGreen, PrimaryColor),
                ContourType.InvisibleInfillContour => new Tuple<Color, Color?>(Color.LawnGreen, PrimaryColor),
                ContourType.SupportContour => b ? new Tuple<Color, Color?>(DimmedColor, DimmedColor) : new Tuple<Color, Color?>(Color.DarkSlateGray, SecondaryColor),
                ContourType.SupportInfill => b ? new Tuple<Color, Color?>(DimmedColor, DimmedColor) : new Tuple<Color, Color?>(Color.Gray, SecondaryColor),
                ContourType.FirstLayerSupportBase => b ? new Tuple<Color, Color?>(DimmedColor, DimmedColor) : new Tuple<Color, Color?>(Color.Gray, SecondaryColor),
                ContourType.FirstLayerSupportInterface => new Tuple<Color, Color?>(Color.FromArgb(148, 148, 148), SecondaryColor),
                ContourType.FirstLayerSupportSmall => b ? new Tuple<Color, Color?>(DimmedColor, DimmedColor) : new Tuple<Color, Color?>(Color.FromArgb(168, 168, 168), SecondaryColor),
                ContourType.SupportInterfaceContour => new Tuple<Color, Color?>(Color.Salmon, SecondaryColor),
                ContourType.SupportInterfaceInfill => new Tuple<Color, Color?>(Color.LightSalmon, SecondaryColor),
                ContourType.SupportInterfaceSmall => new Tuple<Color, Color?>(Color.RosyBrown, SecondaryColor),
                ContourType.SupportSmallContour => b ? new Tuple<Color, Color?>(DimmedColor, DimmedColor) : new Tuple<Color, Color?>(Color.Magenta, SecondaryColor),
                ContourType.SupportSmallInfill => b ? new Tuple<Color, Color?>(DimmedColor, DimmedColor) : new Tuple<Color, Color?>(Color.Magenta, SecondaryColor),
                ContourType.Raft => new Tuple<Color, Color?>(Color.Chocolate, RaftColor),
                ContourType.RaftBottom => new Tuple<Color, Color?>(Color.Chocolate, RaftColor),
                ContourType.RaftGrid => new Tuple<Color, Color?>(Color.Chocolate, RaftColor),
                ContourType.RaftInterface => new Tuple<Color, Color?>(Color.Chocolate, RaftColor),
                ContourType.VisibleTopInfill => new Tuple<Color, Color?>(Color.Blue, PrimaryColor),
                ContourType.VisibleTopInfillContour => new Tuple<Color, Color?>(Color.Blue, PrimaryColor),
                ContourType.VisibleBottomInfill => new Tuple<Color, Color?>(Color.BlueViolet, PrimaryColor),
                ContourType.VisibleBottomInfillContour => new Tuple<Color, Color?>(Color.BlueViolet, PrimaryColor),
                ContourType.VisibleSmallInfill => new Tuple<Color, Color?>(Color.Beige, PrimaryColor),
                ContourType.VisibleSmallConnector => new Tuple<Color, Color?>(Color.LightGray, PrimaryColor),
                ContourType.OneLineContour => new Tuple<Color, Color?>(Color.LightGray, PrimaryColor),
                ContourType.OneLineContourBottom => new Tuple<Color, Color?>(Color.LightPink, PrimaryColor),
                ContourType.OneLineContourOut => new Tuple<Color, Color?>(Color.LightGoldenrodYellow, PrimaryColor),
                ContourType.OneLineContourFirstLayer => new Tuple<Color, Color?>(Color.SeaGreen, PrimaryColor),
                ContourType.VisibleSmallTopInfill => new Tuple<Color, Color?>(Color.DeepSkyBlue, PrimaryColor),
                ContourType.VisibleSmallTopConnector => new Tuple<Color, Color?>(Color.LightSkyBlue, PrimaryColor),
                ContourType.VisibleSmallBottomInfill => new Tuple<Color, Color?>(Color.Violet, PrimaryColor),
                ContourType.VisibleSmallInfillOld => new Tuple<Color, Color?>(Color.NavajoWhite, PrimaryColor),
                ContourType.VisibleSmallBottomInfillOld => new Tuple<Color, Color?>(Color.MediumVioletRed, PrimaryColor),
                ContourType.VisibleSmallTopInfillOld => new Tuple<Color, Color?>(Color.SteelBlue, PrimaryColor),
                ContourType.VisibleSmallInfillError => new Tuple<Color, Color?>(Color.Red, PrimaryColor),
                ContourType.VisibleSmallBridgeInfill => new Tuple<Color, Color?>(Color.Cyan, PrimaryColor),
                ContourType.VisibleSmallBridgeWideInfill => new Tuple<Color, Color?>(Color.FromArgb(170, 255, 255), PrimaryColor),
                ContourType.Brim => new Tuple<Color, Color?>(Color.Chocolate, RaftColor),
                ContourType.BridgeInfill => new Tuple<Color, Color?>(Color.Cyan, PrimaryColor),
                ContourType.VisibleSmallContour => new Tuple<Color, Color?>(Color.Yellow, PrimaryColor),
                ContourType.WasteTowerModel => new Tuple<Color, Color?>(Color.Teal, PrimaryColor),
                ContourType.WasteTowerSupport => new Tuple<Color, Color?>(Color.Gray, SecondaryColor),
                ContourType.WasteTowerRaft => new Tuple<Color, Color?>(Color.Chocolate, RaftColor),
                ContourType.SupportBottomContour => new Tuple<Color, Color?>(Color.Salmon, SecondaryColor),
                ContourType.SupportBottomInfill => new Tuple<Color, Color?>(Color.Tan, SecondaryColor),
                ContourType.Seam => new Tuple<Color, Color?>(Color.FromArgb(0, 89, 89), SeamColor),
                ContourType.Pause => new Tuple<Color, Color?>(Color.Red, PauseColor),
                ContourType.Unknown => new Tuple<Color, Color?>(Color.DarkRed, null),
                ContourType.Jump => new Tuple<Color, Color?>(Color.Crimson, null),
                ContourType.JumpPath => new Tuple<Color, Color?>(Color.Crimson, null),
                ContourType.RetractionSupportBack => new Tuple<Color, Color?>(Color.Plum, null),
                ContourType.RetractionModelBack => new Tuple<Color, Color?>(Color.Plum, null),
                ContourType.RetractionBack => new Tuple<Color, Color?>(Color.Plum, null),
                ContourType.RetractionSupportForward => new Tuple<Color, Color?>(Color.PaleGreen, null),
                ContourType.RetractionModelForward => new Tuple<Color, Color?>(Color.PaleGreen, null),
                ContourType.RetractionForward => new Tuple<Color, Color?>(Color.PaleGreen, null),
                _ => new Tuple<Color, Color?>(Color.White, null),
            };
        }

        /// <summary>
        /// Builds the string by putting "99" in front of the uppercase two-digit hex of R, G and B.
        /// Alpha is dropped, so the result is always eight characters. PrimaryColor (0, 172, 255)
        /// gives "9900ACFF", and Color.Red (255, 0, 0) gives "99FF0000". DimmedColor (141, 186,
        /// 240) gives "998DBAF0".
        /// </summary>
        public static string ColorToString(Color a)
        {
            return "99" + a.R.ToString("X2") + a.G.ToString("X2") + a.B.ToString("X2");
        }
    }
}
