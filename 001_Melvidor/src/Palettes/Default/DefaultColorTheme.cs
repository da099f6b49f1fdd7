/*
 * Supplies the default palette through IColorProvider. It uses the same 20 integer ids, all at
 * alpha 255, as the alternate theme. Ids 0, 20 to 24, 60, 62 to 64 and 67 have different values
 * here, and the rest match.
 */
using System.Collections.Generic;
using ColorProvider;
using Melvidor.State.Implementations;

namespace Palettes.Default
{
    public class DefaultColorTheme : IColorProvider
    {
        /// <summary>
        /// Every read returns a newly built Colors and list, so edits to one result do not carry
        /// over. Within this palette, ids 0, 22 and 60 share one colour, 23 and 63 share another,
        /// and 20 and 67 are both pure white.
        /// </summary>
        public Colors Colors
        {
            get
            {
                return new Colors
                {
                    Color = new List<Color>
                    {
                        new() { Id = 0, Alpha = 255, Red = 127, Green = 171, Blue = 179 },
                        new() { Id = 1, Alpha = 255, Red = 242, Green = 242, Blue = 242 },
                        new() { Id = 2, Alpha = 255, Red = 170, Green = 170, Blue = 170 },
                        new() { Id = 3, Alpha = 255, Red = 255, Green = 255, Blue = 0 },
                        new() { Id = 4, Alpha = 255, Red = 10, Green = 90, Blue = 129 },
                        new() { Id = 5, Alpha = 255, Red = 222, Green = 29, Blue = 36 },
                        new() { Id = 18, Alpha = 255, Red = 141, Green = 186, Blue = 240 },
                        new() { Id = 20, Alpha = 255, Red = 255, Green = 255, Blue = 255 },
                        new() { Id = 21, Alpha = 255, Red = 141, Green = 197, Blue = 208 },
                        new() { Id = 22, Alpha = 255, Red = 127, Green = 171, Blue = 179 },
                        new() { Id = 23, Alpha = 255, Red = 255, Green = 132, Blue = 19 },
                        new() { Id = 24, Alpha = 255, Red = 226, Green = 0, Blue = 0 },
                        new() { Id = 60, Alpha = 255, Red = 127, Green = 171, Blue = 179 },
                        new() { Id = 61, Alpha = 255, Red = 242, Green = 242, Blue = 242 },
                        new() { Id = 62, Alpha = 255, Red = 224, Green = 163, Blue = 102 },
                        new() { Id = 63, Alpha = 255, Red = 255, Green = 132, Blue = 19 },
                        new() { Id = 64, Alpha = 255, Red = 58, Green = 244, Blue = 75 },
                        new() { Id = 65, Alpha = 255, Red = 52, Green = 244, Blue = 61 },
                        new() { Id = 66, Alpha = 255, Red = 222, Green = 29, Blue = 36 },
                        new() { Id = 67, Alpha = 255, Red = 255, Green = 255, Blue = 255 }
                    }
                };
            }
        }
    }
}
