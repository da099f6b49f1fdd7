/*
 * Supplies the default color table: one method builds a new Colors object whose Color list holds
 * 23 entries, each pairing a ColorId with fixed ARGB channels. Every entry has Alpha 255, so all
 * colors are fully opaque. Several ids share the same RGB triple but are separate entries, so
 * changing one leaves its look-alikes untouched. For example, EXTRA, MODEL_GREY and
 * SUP_PROFILE_1_RAF_COL each carry 127,171,179 and must be edited separately to stay matched.
 */
using Melvidor.Classic.Configuration.Interfaces.Colors;
using Melvidor.Classic.Configuration.Implementations;
using Melvidor.Classic.Configuration.Interfaces.Configurations;
using System.Collections.Generic;
using Melvidor.Classic.Configuration.Colors;
using Melvidor.Configuration;
using Melvidor.State.Implementations;
using kgBU7nhRNIQYo00O6SJ;

namespace ColorPalettes
{
    /// <summary>
    /// Implements IConfigurationProvider with no fields, so every instance yields the same palette
    /// from GetColors.
    /// </summary>
    public class DefaultColorPalette : IConfigurationProvider
    {
        /// <summary>
        /// Builds the palette anew on every call instead of caching it, so each caller gets its own
        /// Colors object and list and can change them without affecting later calls.
        /// </summary>
        public Melvidor.State.Implementations.Colors GetColors()
        {
            // The Color property is assigned a whole new list below, replacing whatever value it
            // held after construction.
            var sccs = new Melvidor.State.Implementations.Colors();

            // Each ColorId appears once, but nothing here checks for duplicates if entries are
            // added. Entries with matching RGB: SCCS and SUP_PROFILE_1_RAF_ROW are 242,242,242;
            // M200, OVERHEANG_RED and SUP_PROFILE_3_SUP_COL are 222,29,36; MODEL_ORANGE and
            // SUP_PROFILE_2_RAF_ROW are 255,132,19; OVERHEANG_GREEN and SUP_PROFILE_2_SUP_COL are
            // 52,244,61; MODEL_WHITE and SUP_PROFILE_4_SUP_COL are pure white.
            sccs.Color = new List<Melvidor.State.Implementations.Color>
            {
                new Melvidor.State.Implementations.Color()
                {
                    // Every channel value in this list lies within 0 to 255, and under the usual
                    // 8-bit ARGB reading an Alpha of 255 means no transparency at all.
                    Id = ColorId.EXTRA,
                    Alpha = 255,
                    Red   = 127,
                    Green = 171,
                    Blue  = 179
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.SCCS,
                    Alpha = 255,
                    Red   = 242,
                    Green = 242,
                    Blue  = 242
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.GENERIC1,
                    Alpha = 255,
                    Red   = 170,
                    Green = 170,
                    Blue  = 170
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.CONFIDENCE10,
                    Alpha = 255,
                    Red   = 255,
                    Green = 255,
                    Blue  = 0
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.M300,
                    Alpha = 255,
                    Red   = 10,
                    Green = 90,
                    Blue  = 129
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.M200,
                    Alpha = 255,
                    Red   = 222,
                    Green = 29,
                    Blue  = 36
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.MODEL_LIGHT_BLUE,
                    Alpha = 255,
                    Red   = 141,
                    Green = 186,
                    Blue  = 240
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.MODEL_WHITE,
                    Alpha = 255,
                    Red   = 255,
                    Green = 255,
                    Blue  = 255
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.MODEL_BLUE,
                    Alpha = 255,
                    Red   = 141,
                    Green = 197,
                    Blue  = 208
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.MODEL_GREY,
                    Alpha = 255,
                    Red   = 127,
                    Green = 171,
                    Blue  = 179
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.MODEL_ORANGE,
                    Alpha = 255,
                    Red   = 255,
                    Green = 132,
                    Blue  = 19
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.MODEL_RED,
                    Alpha = 255,
                    Red   = 226,
                    Green = 0,
                    Blue  = 0
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.OVERHEANG_GREEN,
                    Alpha = 255,
                    Red   = 52,
                    Green = 244,
                    Blue  = 61
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.OVERHEANG_RED,
                    Alpha = 255,
                    Red   = 222,
                    Green = 29,
                    Blue  = 36
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.OVERHEANG_ORANGE,
                    Alpha = 255,
                    Red   = 255,
                    Green = 164,
                    Blue  = 0
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.SUP_PROFILE_1_RAF_COL,
                    Alpha = 255,
                    Red   = 127,
                    Green = 171,
                    Blue  = 179
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.SUP_PROFILE_1_RAF_ROW,
                    Alpha = 255,
                    Red   = 242,
                    Green = 242,
                    Blue  = 242
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.SUP_PROFILE_2_RAF_COL,
                    Alpha = 255,
                    Red   = 224,
                    Green = 163,
                    Blue  = 102
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.SUP_PROFILE_2_RAF_ROW,
                    Alpha = 255,
                    Red   = 255,
                    Green = 132,
                    Blue  = 19
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.SUP_PROFILE_1_SUP_COL,
                    Alpha = 255,
                    Red   = 58,
                    Green = 244,
                    Blue  = 75
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.SUP_PROFILE_2_SUP_COL,
                    Alpha = 255,
                    Red   = 52,
                    Green = 244,
                    Blue  = 61
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.SUP_PROFILE_3_SUP_COL,
                    Alpha = 255,
                    Red   = 222,
                    Green = 29,
                    Blue  = 36
                },
                new Melvidor.State.Implementations.Color()
                {
                    Id = ColorId.SUP_PROFILE_4_SUP_COL,
                    Alpha = 255,
                    Red   = 255,
                    Green = 255,
                    Blue  = 255
                }
            };

            // Only the Color list is set here, so any other members of Colors keep whatever values
            // the constructor gave them.
            return sccs;
        }
    }
}
