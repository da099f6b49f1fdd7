/*
 * Chooses the support generator for a slicing session from the printer's chamber mode, giving
 * either type the session configuration and the profile's metal flag.
 */
namespace App.SupportGeneratorFactories
{
    public static class InfillGeneratorFactory
    {
        public static global::Drawing.IDrawable Create(App.Slicing.Session.ISlicingSession genSupport)
        {
            switch(genSupport.Printer.Variant())
            {
                case PrinterVariants.ChamberMode.Open:
                    return new OpenChamberSupports.SupportGenerator(genSupport.Configuration, genSupport.Settings.PrintingProfile.IsMetal);
                case PrinterVariants.ChamberMode.Closed:
                    return new Support.Generation.SupportGenerationPass(genSupport.Configuration, genSupport.Settings.PrintingProfile.IsMetal);
                default:
                    // Any other chamber mode throws with a localized message instead of falling
                    // back to a generator.
                    throw new System.ArgumentException(Melvidor.Base.TR.Get("ErrSupportGenerator"));
            }
        }
    }
}
