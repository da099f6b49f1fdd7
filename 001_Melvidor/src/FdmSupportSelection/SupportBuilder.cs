namespace FdmSupportSelection {
    public static class SupportBuilder {
        /// <summary>
        /// Returns null when no generator is created, either because automatic support is off with
        /// no existing structures or because support is disabled in standard mode.
        /// </summary>
        public static FdmSupportGeneration.SupportGeneratorBase CreateSupportGenerator(App.Slicing.Session.ISlicingSession session, System.ComponentModel.BackgroundWorker worker) {
            FdmSupportGeneration.SupportGeneratorBase generator = null;
            // Existing support structures keep support active even with automatic support off;
            // only when both are absent is support disabled and the mode switch skipped.
            if(session.Settings.AutomaticSupport == false && !System.Linq.Enumerable.Any(session.DataManager.SupportStructures)) {
                session.Configuration.EnableSupport = false;
            } else {
                // A zero angle with no structures also disables support, but unlike above still
                // reaches the mode switch.
                if(session.Settings.Angle == 0f && !System.Linq.Enumerable.Any(session.DataManager.SupportStructures)) {
                    session.Configuration.EnableSupport = false;
                }
                switch(session.Printer.Mode()) {
                    case PrinterModes.ProfileKind.Standard:
                        // Reads the flag possibly cleared above, so a zero angle leaves generator
                        // null in standard mode.
                        if(session.Configuration.EnableSupport == true) {
                            generator = new SingleExtruderSupports.SupportGenerator(session, new ProgressReporting.ProgressReporter(worker));
                        }
                        break;
                    case PrinterModes.ProfileKind.Extended:
                        // Builds the generator without checking EnableSupport, even when it was
                        // just set false.
                        generator = new DualExtruderSupports.SupportGenerator(session, new ProgressReporting.ProgressReporter(worker));
                        break;
                    default:
                        throw new System.ArgumentException(StringResources.StringTable.GetMessage(34942));
                }
            }
            return generator;
        }
    }
}
