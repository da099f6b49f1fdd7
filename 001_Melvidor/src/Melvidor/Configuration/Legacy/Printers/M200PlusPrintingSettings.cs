/*
 * Default print settings for the M200 Plus. The constructor picks the entry flagged IsDefault from
 * each list the base class exposes and falls back to the first entry. LoadDefault returns a fresh
 * instance. GetPropertiesInfo hides LayerThickness from the reflected property list.
 */
using System;
using System.Linq;
using System.Reflection;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Legacy.Printers
{
    [Serializable]
    public sealed class M200PlusPrintingSettings : PrintSettings
    {
        public M200PlusPrintingSettings()
        {
            // First() throws InvalidOperationException when the list is empty. So at least one
            // layer thickness must exist, and the same holds for the Infills, Printer.Elements and
            // Qualities lookups below.
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.First();
            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            InfillPattern = 0;
            OffsetsInnerContours = 0;
            OffsetsOuterContours = 0;
            PerimeterCount = 1;
            // The default profile comes from the printer's own Elements, so that collection must
            // already be populated.
            PrintingProfile = Printer.Elements.FirstOrDefault(pp => pp.IsDefault) ?? Printer.Elements.First();
            RandomSeam = false;
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            SupportLite = false;
            OptimizeSupport = false;
            Angle = 20;
        }

        /// <summary>
        /// A new object is built each time, so callers never share or mutate a cached default.
        /// </summary>
        public override PrintSettings LoadDefault()
        {
            return new M200PlusPrintingSettings();
        }

        /// <summary>
        /// Id 2 tells these settings apart from the M300 Plus settings, which use 3.
        /// </summary>
        public override byte Id { get { return 2; } }

        public override string GetRegKey()
        {
            return Consts.M200PlusName;
        }

        public override PropertyInfo[] GetPropertiesInfo()
        {
            // For example, base [FanSpeed, LayerThickness, Infill] becomes [FanSpeed, Infill].
            // LayerThickness is still set above, just not listed.
            return base.GetPropertiesInfo().Where(p => p.Name != "LayerThickness").ToArray();
        }
    }
}
