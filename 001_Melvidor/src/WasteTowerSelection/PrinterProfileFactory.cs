/*
 * Decides whether a slicing session gets a waste tower pattern built from the two polygon
 * collections, using the printer model derived from the hardware version plus session switches,
 * and returns null when none applies.
 */
using PolygonSets;
namespace WasteTowerSelection
{
    internal static class PrinterProfileFactory
    {
        internal static ViewportSettings.IViewportSettings CreateCoolingProfile(System.Collections.Generic.ICollection<PolygonSet> primaryPolygons,
            System.Collections.Generic.ICollection<PolygonSet> secondaryPolygons,
            App.Slicing.Session.ISlicingSession session)
        {
            try
            {
                // Models not listed below reach the default and get no pattern.
                switch (PrinterModelMapping.HardwareVersionExtensions.ToPrinterModel(session.Printer.HardwareVersion))
                {
                    case Melvidor.Printers.Enums.PrinterModel.M300Dual:
                    case Melvidor.Printers.Enums.PrinterModel.Endureal:
                        // Either the configuration flag or the cooling tower setting is enough for
                        // these models.
                        return session.Configuration.ES_WasteTowerEnable || session.Settings.CoolingTower
                            ? new WasteTowerPatterns.WasteTowerPattern(primaryPolygons, secondaryPolygons, session)
                            : null;
                    case Melvidor.Printers.Enums.PrinterModel.M200Plus:
                    case Melvidor.Printers.Enums.PrinterModel.M300Plus:
                        // The configuration flag is ignored for these models.
                        return session.Settings.CoolingTower
                            ? new WasteTowerPatterns.WasteTowerPattern(primaryPolygons, secondaryPolygons, session)
                            : null;
                    default:
                        return null;
                }
            }
            catch (WasteTowerPlanning.WasteTowerGenerator.TowerPlacementException)
            {
                // A placement failure becomes a session message, and the caller gets null, as when
                // no tower is wanted.
                session.GetMessages().Add(StringResources.StringTable.GetMessage(34878));
                return null;
            }
        }
    }
}
