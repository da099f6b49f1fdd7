/*
 * Builds the printer list in the shared Configuration singleton. Nine fixed printers are created
 * first, each taking both its id and its name from one resource string and getting its profile
 * tree from a matching ProfileFactory. Printers from the classic configuration are then copied in
 * only when their Id is not already present, so a fixed printer wins over a classic one with the
 * same Id. Each copy is rebuilt level by level (printing profile, nozzle diameter, layer
 * thickness, quality, infill), and infill settings are copied field by field into a new
 * Configuration object.
 */
using System.Linq;
using GCodeResources;
using LgK3QLsi9mEfubGptjk;
using Printing.Contracts;
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;
using NozzleDiameter = Melvidor.Configuration.Implementations.Configurations.NozzleDiameter;
using PrintingProfile = Melvidor.Configuration.Implementations.Configurations.PrintingProfile;
using ResinConfiguration = Melvidor.Configuration.ResinConfiguration;

namespace PrinterConfigLoading
{
    /// <summary>
    /// Has no fields of its own; everything Load builds is added to Configuration.Instance.
    /// </summary>
    public class PrinterConfigurationLoader : IPropertiesLoader
    {
        /// <summary>
        /// The two phases must run in this order, because the classic copy filter skips any Id that
        /// the fixed printers have already put into the list.
        /// </summary>
        public void Load(PrinterProperties properties)
        {
            // All printers go into this one shared instance, so anything Elements already holds
            // also counts in the Id filter further down.
            var configuration = Melvidor.Configuration.Implementations.Configurations.Configuration
                .Instance;

            // Add all printer types

            var printer0 = new Printer(GCodeTemplates.GetString(38000), GCodeTemplates.GetString(38000), false);
            // Id and name come from the same resource string, and the constructor's third argument
            // marks the printer as not default. Only the first five printers set IsLoadedFromXml;
            // printer5 to printer8 keep the flag's default value.
            printer0.IsLoadedFromXml = true;
            // Each fixed printer has its own ProfileFactory, which fills this printer's profile
            // tree before it is added to the list.
            PrintProfiles0.ProfileFactory.Load(printer0);
            configuration.Elements.Add(printer0);

            var printer1 = new Printer(GCodeTemplates.GetString(38020), GCodeTemplates.GetString(38020), false);
            printer1.IsLoadedFromXml = true;
            PrintProfiles1.ProfileFactory.Load(printer1);
            configuration.Elements.Add(printer1);

            var printer2 = new Printer(GCodeTemplates.GetString(39034), GCodeTemplates.GetString(39034), false);
            printer2.IsLoadedFromXml = true;
            PrintProfiles2.ProfileFactory.Load(printer2);
            configuration.Elements.Add(printer2);

            var printer3 = new Printer(GCodeTemplates.GetString(21186), GCodeTemplates.GetString(21186), false);
            printer3.IsLoadedFromXml = true;
            // Unlike the other fixed printers, printer3 takes its profiles from the factory in
            // PrintProfiles, not from a numbered namespace.
            PrintProfiles.ProfileFactory.Load(printer3);
            configuration.Elements.Add(printer3);

            var printer4 = new Printer(GCodeTemplates.GetString(39054), GCodeTemplates.GetString(39054), false);
            printer4.IsLoadedFromXml = true;
            PrintProfiles4.ProfileFactory.Load(printer4);
            configuration.Elements.Add(printer4);

            var printer5 = new Printer(GCodeTemplates.GetString(39074), GCodeTemplates.GetString(39074), false);
            // From here on IsLoadedFromXml is not set, so these printers differ from the first
            // five in that flag.
            PrintProfiles5.ProfileFactory.Load(printer5);
            configuration.Elements.Add(printer5);

            var printer6 = new Printer(GCodeTemplates.GetString(37980), GCodeTemplates.GetString(37980), false);
            PrintProfiles6.ProfileFactory.Load(printer6);
            configuration.Elements.Add(printer6);

            var printer7 = new Printer(GCodeTemplates.GetString(39100), GCodeTemplates.GetString(39100), false);
            PrintProfiles7.ProfileFactory.Load(printer7);
            configuration.Elements.Add(printer7);

            var printer8 = new Printer(GCodeTemplates.GetString(39122), GCodeTemplates.GetString(39122), false);
            PrintProfiles8.ProfileFactory.Load(printer8);
            configuration.Elements.Add(printer8);

            // The Where runs lazily, so Any checks configuration.Elements as it stands when each
            // classic printer is reached, including copies added by earlier loop passes. Example:
            // classic Ids A, B, A, with no fixed printer A, gives one copy of A and one of B; the
            // second A is skipped.
            foreach (var printer in Melvidor.Classic.Configuration.Implementations.Configurations.Configuration.Instance.Elements
                         .Where(p => !configuration.Elements.Any(pp => pp.Id == p.Id)))
            {
                // The copy keeps the classic Id, Name and IsDefault but is a new Printer of the
                // current configuration type; no classic object is shared into the new tree.
                var printer23 = new Printer(printer.Id, printer.Name, printer.IsDefault);
                foreach (var printingProfile in printer.Elements)
                {
                    // Weight, SupportId and SupportWeight are carried over through the
                    // constructor, in the same way as Id, Name and IsDefault.
                    var printingProfile23 = new PrintingProfile(printingProfile.Id, printingProfile.Name, printingProfile.Weight, printingProfile.SupportId, printingProfile.SupportWeight,
                        printingProfile.IsDefault);
                    foreach (var nozzleDiameter in printingProfile.Elements)
                    {
                        var nozzleDiameter23 = new NozzleDiameter(nozzleDiameter.Id, nozzleDiameter.Name, nozzleDiameter.IsDefault);
                        foreach (var layerThickness in nozzleDiameter.Elements)
                        {
                            var layerThickness23 = new LayerThickness(layerThickness.Id, layerThickness.Name, layerThickness.IsDefault);
                            foreach (var quality in layerThickness.Elements)
                            {
                                var quality23 = new Quality(quality.Id, quality.Name, quality.IsDefault);
                                foreach (var infill in quality.Elements)
                                {
                                    // Both settings objects are new here. Only Configuration is
                                    // filled from the source below, so ResinConfiguration keeps
                                    // whatever its constructor sets.
                                    var infill23 = new Infill(infill.Id, infill.Name, infill.IsDefault)
                                    {
                                        Configuration = new Melvidor.Configuration.Configuration(),
                                        ResinConfiguration = new ResinConfiguration()
                                    };
                                    // Only the settings assigned below are copied; any other
                                    // setting on the new Configuration keeps its constructor
                                    // value.
                                    infill23.Configuration.VT_SurfaceQuantity = infill.Configuration.VT_SurfaceQuantity;
                                    infill23.Configuration.VT_Quantity = infill.Configuration.VT_Quantity;
                                    infill23.Configuration.VB_Quantity = infill.Configuration.VB_Quantity;
                                    infill23.Configuration.VT_InfillIncrement = infill.Configuration.VT_InfillIncrement;
                                    infill23.Configuration.VB_InfillIncrement = infill.Configuration.VB_InfillIncrement;
                                    infill23.Configuration.FL_InfillIncrement = infill.Configuration.FL_InfillIncrement;
                                    infill23.Configuration.NozzleOffsetHoleAdd = infill.Configuration.NozzleOffsetHoleAdd;
                                    infill23.Configuration.NozzleOffsetHole = infill.Configuration.NozzleOffsetHole;
                                    infill23.Configuration.AutofanEnable = infill.Configuration.AutofanEnable;
                                    infill23.Configuration.EnableBridge = infill.Configuration.EnableBridge;
                                    infill23.Configuration.TempExtruder = infill.Configuration.TempExtruder;
                                    infill23.Configuration.TempBed = infill.Configuration.TempBed;
                                    infill23.Configuration.TempChamber = infill.Configuration.TempBed;
                                    infill23.Configuration.R_Back = infill.Configuration.R_Back;
                                    infill23.Configuration.R_Forward = infill.Configuration.R_Forward;
                                    infill23.Configuration.R_BackSpeed = infill.Configuration.R_BackSpeed;
                                    infill23.Configuration.R_ForwardSpeed = infill.Configuration.R_ForwardSpeed;
                                    infill23.Configuration.FL_ModelSpace = infill.Configuration.FL_ModelSpace;
                                    infill23.Configuration.EnableSupport = infill.Configuration.EnableSupport;
                                    infill23.Configuration.SB_HorizontalSpace = infill.Configuration.SB_HorizontalSpace;
                                    infill23.Configuration.SL_ContourOffset = infill.Configuration.SL_ContourOffset;
                                    infill23.Configuration.SB_VerticalSpaceTop = infill.Configuration.SB_VerticalSpaceTop;
                                    // Some source and target names differ: SB_Increment goes to
                                    // SB_InfillIncrement here, and further down RS_ContourOffset
                                    // goes to RS_Enlarge and SB_Angle goes to SB_DefaultAngle.
                                    infill23.Configuration.SB_InfillIncrement = infill.Configuration.SB_Increment;
                                    infill23.Configuration.EnableRaft = infill.Configuration.EnableRaft;
                                    infill23.Configuration.RB_Height = infill.Configuration.RB_Height;
                                    infill23.Configuration.R2_Quantity = infill.Configuration.R2_Quantity;
                                    infill23.Configuration.RG_Quantity = infill.Configuration.RG_Quantity;
                                    infill23.Configuration.RS_Quantity = infill.Configuration.RS_Quantity;
                                    infill23.Configuration.RB_Speed = infill.Configuration.RB_Speed;
                                    infill23.Configuration.R2_Speed = infill.Configuration.R2_Speed;
                                    infill23.Configuration.RG_Speed = infill.Configuration.RG_Speed;
                                    infill23.Configuration.RS_Speed = infill.Configuration.RS_Speed;
                                    infill23.Configuration.RB_Feed = infill.Configuration.RB_Feed;
                                    infill23.Configuration.R2_Feed = infill.Configuration.R2_Feed;
                                    infill23.Configuration.RG_Feed = infill.Configuration.RG_Feed;
                                    infill23.Configuration.RS_Feed = infill.Configuration.RS_Feed;
                                    infill23.Configuration.RG_Increment = infill.Configuration.RG_Increment;
                                    infill23.Configuration.RS_Increment = infill.Configuration.RS_Increment;
                                    infill23.Configuration.FL_ContourFeed = infill.Configuration.FL_ContourFeed;
                                    infill23.Configuration.FL_InfillFeed = infill.Configuration.FL_InfillFeed;
                                    infill23.Configuration.FL_SupportFeed = infill.Configuration.FL_SupportFeed;
                                    infill23.Configuration.FL_ContourSpeed = infill.Configuration.FL_ContourSpeed;
                                    infill23.Configuration.FL_InfillSpeed = infill.Configuration.FL_InfillSpeed;
                                    infill23.Configuration.IV_InfillIncrement = infill.Configuration.IV_InfillIncrement;
                                    infill23.Configuration.RS_Enlarge = infill.Configuration.RS_ContourOffset;
                                    infill23.Configuration.SB_DefaultAngle = infill.Configuration.SB_Angle;
                                    // Each child is attached to its parent only after its own
                                    // children are added, so every level of the tree is built from
                                    // the bottom up.
                                    quality23.Elements.Add(infill23);
                                }

                                layerThickness23.Elements.Add(quality23);
                            }

                            nozzleDiameter23.Elements.Add(layerThickness23);
                        }

                        printingProfile23.Elements.Add(nozzleDiameter23);
                    }
                    printer23.Elements.Add(printingProfile23);
                }

                // The copy is added inside the loop, so the lazy filter sees it when later classic
                // printers with the same Id come up.
                configuration.Elements.Add(printer23);
            }
        }
    }
}
