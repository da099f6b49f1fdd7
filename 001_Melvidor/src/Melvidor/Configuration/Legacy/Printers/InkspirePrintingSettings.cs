/*
 * Builds the default print settings for the printer whose Id is 5, combining the general slicing
 * defaults with resin timing, lift and raft values taken from ResinConfiguration. The constructor
 * fills in every default. LoadDefault runs that constructor again for each call. Id and GetRegKey
 * tie the settings to the same number, and GetPropertiesInfo narrows the property list the base
 * class exposes.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Legacy.Printers
{
    [Serializable]
    public sealed class InkspirePrintingSettings : PrintSettings
    {
        public InkspirePrintingSettings()
        {
            // Takes the entry flagged IsDefault, and if several are flagged the first of them
            // wins; with none flagged it falls back to the first entry. First throws on an empty
            // collection, so construction fails if the list is empty. Infill, PrintingProfile and
            // Quality are chosen the same way.
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.First();
            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            InfillPattern = 0;
            OffsetsInnerContours = 0.0f;
            OffsetsOuterContours = 0.0f;
            PerimeterCount = 1;
            PrintingProfile = Printer.Elements.FirstOrDefault(pp => pp.IsDefault) ?? Printer.Elements.First();
            RandomSeam = false;
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            SupportLite = false;
            OptimizeSupport = false;
            Angle = 20;
            // These resin values are read when the instance is built, so an instance from
            // LoadDefault picks up whatever ResinConfiguration holds at that moment.
            ResinAdditionalSupportDisplayTime = ResinConfiguration.AdditionalSupportDisplayTime;
            ResinBottomLayerDisplayTime = ResinConfiguration.FirstLayerDisplayTime;
            ResinBottomLayersCount = ResinConfiguration.NumberOfFirstLayers;
            ResinEnableCrossSupport = ResinConfiguration.EnableCrossSupport;
            ResinEnableSupportAdditionalDisplayTime = ResinConfiguration.EnableAdditionalSupportDisplayTime;
            ResinLayerBlankingTime = ResinConfiguration.LayerBlankingTime;
            ResinLayerDisplayTime = ResinConfiguration.LayerDisplayTime;
            ResinLiftModelHeight = ResinConfiguration.LiftModelHeight;
            ResinEnableRaft = ResinConfiguration.EnableRaft;
            ResinRaftHeight = ResinConfiguration.RaftHeight;
            ResinRaftOffset = ResinConfiguration.RaftOffset;
            ResinShouldLiftModel = ResinConfiguration.ShouldLiftModel;
            ResinZLiftDistance = ResinConfiguration.LiftDistance;
            ResinZLiftFeedRate = ResinConfiguration.ZLiftFeedRate;
            ResinZLiftRetractRate = ResinConfiguration.ZLiftRetractRate;
        }

        public override PrintSettings LoadDefault()
        {
            return new InkspirePrintingSettings();
        }

        public override byte Id
        {
            get { return 5; }
        }

        public override string GetRegKey()
        {
            // The "#5" segment matches Id, which returns 5.
            return @"SOFTWARE\MELVIDOR\#5\2";
        }

        public override PropertyInfo[] GetPropertiesInfo()
        {
            // Removes ObjectSpacing by exact, case-sensitive name and keeps the base order of the
            // remaining properties.
            return base.GetPropertiesInfo().Where(p => p.Name != "ObjectSpacing").ToArray();
        }
    }
}
