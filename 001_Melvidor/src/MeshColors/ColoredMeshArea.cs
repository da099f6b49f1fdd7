using System.Drawing;
using Melvidor.Settings.Implementations;

namespace MeshColors
{
    /// <summary>
    /// Class containing a mesh color
    /// </summary>
    public class ColoredMeshArea
    {
        /// <summary>
        /// Area type the color marks
        /// </summary>
        public MeshColorArea Area { get; }

        /// <summary>
        /// Color providing information about mesh information
        /// </summary>
        public Color Color { get; }

        /// <summary>
        /// Components are bytes, so each of alpha, red, green, blue must be 0 to 255 or FromArgb
        /// throws.
        /// </summary>
        public ColoredMeshArea(int area, int alpha, int red, int green, int blue)
        {
            // An int with no matching enum member is still accepted and kept as its raw number.
            Area = (MeshColorArea)area;
            Color = Color.FromArgb(alpha, red, green, blue);
        }
    }
}
