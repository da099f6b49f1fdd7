/*
 * Supplies a fixed palette of 20 opaque colours, keyed by integer ids, through the IColorProvider
 * contract. The ids are not contiguous: they run 0 to 5, then 18, then 20 to 24, then 60 to 67.
 * Some ids share a colour: 0, 22 and 60 are the same blue, and 64 and 65 are the same green.
 */
using System.Collections.Generic;
using ColorProvider;
using Melvidor.State.Implementations;

namespace Palettes.Alternate
{
    public class AlternateColorTheme : IColorProvider
    {
        /// <summary>
        /// The getter builds a new Colors object and a new list on every read, so a caller that
        /// edits one result does not change what later reads return.
        /// </summary>
        public Colors Colors
        {
            get
            {
                return new Colors()
                {
                    Color = new List<Color>
                    {
                        new() { Id = 0, Alpha = 255, Red = 45, Green = 138, Blue = 247 },
                        new() { Id = 1, Alpha = 255, Red = 242, Green = 242, Blue = 242 },
                        new() { Id = 2, Alpha = 255, Red = 170, Green = 170, Blue = 170 },
                        new() { Id = 3, Alpha = 255, Red = 255, Green = 255, Blue = 0 },
                        new() { Id = 4, Alpha = 255, Red = 10, Green = 90, Blue = 129 },
                        new() { Id = 5, Alpha = 255, Red = 222, Green = 29, Blue = 36 },
                        new() { Id = 18, Alpha = 255, Red = 141, Green = 186, Blue = 240 },
                        new() { Id = 20, Alpha = 255, Red = 162, Green = 162, Blue = 162 },
                        new() { Id = 21, Alpha = 255, Red = 112, Green = 175, Blue = 246 },
                        new() { Id = 22, Alpha = 255, Red = 45, Green = 138, Blue = 247 },
                        new() { Id = 23, Alpha = 255, Red = 255, Green = 164, Blue = 0 },
                        new() { Id = 24, Alpha = 255, Red = 173, Green = 12, Blue = 28 },
                        new() { Id = 60, Alpha = 255, Red = 45, Green = 138, Blue = 247 },
                        new() { Id = 61, Alpha = 255, Red = 242, Green = 242, Blue = 242 },
                        new() { Id = 62, Alpha = 255, Red = 170, Green = 248, Blue = 223 },
                        new() { Id = 63, Alpha = 255, Red = 37, Green = 170, Blue = 159 },
                        new() { Id = 64, Alpha = 255, Red = 52, Green = 244, Blue = 61 },
                        new() { Id = 65, Alpha = 255, Red = 52, Green = 244, Blue = 61 },
                        new() { Id = 66, Alpha = 255, Red = 222, Green = 29, Blue = 36 },
                        new() { Id = 67, Alpha = 255, Red = 162, Green = 162, Blue = 162 }
                    }
                };
            }
        }
    }
}
