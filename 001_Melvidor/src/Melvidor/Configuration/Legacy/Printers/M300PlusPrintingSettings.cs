/*
 * Default print settings for the M300 Plus. Defaults are chosen from each base-class list by the
 * IsDefault flag, with the first entry as fallback. Its Id and registry key are specific to this
 * model, and LayerThickness is filtered out of its reflected properties.
 */
using System;
using System.Linq;
using System.Reflection;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Legacy.Printers
{
    [Serializable]
    public sealed class M300PlusPrintingSettings : PrintSettings
    {
        public M300PlusPrintingSettings()
        {
            // If a list has no entries, First() throws InvalidOperationException, and construction
            // fails here.
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.First();
            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            // Unlike the M200 Plus constructor, InfillPattern is not assigned, so it keeps the
            // value the base class leaves.
            InfillDensity = 50;
            OffsetsInnerContours = 0;
            OffsetsOuterContours = 0;
            PerimeterCount = 1;
            PrintingProfile = Printer.Elements.FirstOrDefault(pp => pp.IsDefault) ?? Printer.Elements.First();
            RandomSeam = false;
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            SupportLite = false;
            OptimizeSupport = false;
            Angle = 20;
        }

        public override PrintSettings LoadDefault()
        {
            return new M300PlusPrintingSettings();
        }

        /// <summary>
        /// The value 3 distinguishes this from the M200 Plus Id of 2.
        /// </summary>
        public override byte Id { get { return 3; } }

        public override string GetRegKey()
        {
            return Consts.M300PlusName;
        }

        public override PropertyInfo[] GetPropertiesInfo()
        {
            // Only properties named exactly LayerThickness are removed; every other property keeps
            // its base order.
            return base.GetPropertiesInfo().Where(p => p.Name != "LayerThickness").ToArray();
        }
    }
}
