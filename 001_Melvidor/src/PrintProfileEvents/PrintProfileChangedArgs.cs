/*
 * Carries the details of a print profile change as event data. Kind, index, speed, per-filament
 * settings and revision sit behind get/set method pairs, and the related profile, infill, quality
 * and layer-thickness objects are properties. Every member is a plain read and write with no
 * checks.
 */
using System.Collections.Generic;
using Melvidor.Classic.Configuration.Interfaces.Configurations;
using Melvidor.Classic.ZCode.Implementation.Calculators;

namespace PrintProfileEvents
{
    public class PrintProfileChangedArgs : System.EventArgs
    {
        private ProfileKind profileKind;

        private int profileIndex;

        private double speed;

        /// <summary>
        /// The setter keeps the caller's dictionary reference, so the caller's later edits show
        /// through GetFilamentSettings; the field is null until set.
        /// </summary>
        private IDictionary<FilamentType, FilamentSettingsEntry> filamentSettings;

        private int revision;

        public ProfileKind GetProfileKind()
        {
            return profileKind;
        }

        public void SetProfileKind(ProfileKind value)
        {
            profileKind = value;
        }

        public int GetProfileIndex()
        {
            return profileIndex;
        }

        public void SetProfileIndex(int value)
        {
            profileIndex = value;
        }

        public double GetSpeed()
        {
            return speed;
        }

        public void SetSpeed(double value)
        {
            speed = value;
        }

        public IDictionary<FilamentType, FilamentSettingsEntry> GetFilamentSettings()
        {
            return filamentSettings;
        }

        public void SetFilamentSettings(IDictionary<FilamentType, FilamentSettingsEntry> value)
        {
            filamentSettings = value;
        }

        public int GetRevision()
        {
            return revision;
        }

        public void SetRevision(int value)
        {
            revision = value;
        }

        /// <summary>
        /// These auto-properties stay null unless assigned.
        /// </summary>
        public IPrintingProfile PrintingProfile { get; set; }

        public IInfill Infill { get; set; }

        public IQuality Quality { get; set; }

        public ILayerThickness LayerThickness { get; set; }
    }
}
