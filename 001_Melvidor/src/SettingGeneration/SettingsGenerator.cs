/*
 * Turns a stored sequence of setting steps into device commands. ConfigureExtruder or SetSteps
 * stores the steps, and Generate then sends each step through ExecuteStep, which maps it to a
 * home, pause, resume, stop or fan-speed call. Unless GetSteps is overridden, Generate must come
 * after one of those setters, because the stored sequence is null until then and the foreach would
 * throw. The fan-speed values are read from extruder numbers in the shared configuration.
 */
using System.Collections.Generic;
using Devices.Controls;
using Melvidor.Configuration;

namespace SettingGeneration
{
    public abstract partial class SettingsGenerator
    {
        protected Configuration CurrentConfiguration;
        protected IDeviceControls Printer;
        private IEnumerable<SettingStep> steps;

        protected SettingsGenerator(IDeviceControls printer, Configuration configuration)
        {
            Printer = printer;
            CurrentConfiguration = configuration;
        }

        public abstract bool IsEnabled();

        public virtual IEnumerable<SettingStep> GetSteps()
        {
            return steps;
        }

        public virtual void SetSteps(IEnumerable<SettingStep> value)
        {
            steps = value;
        }

        /// <summary>
        /// ModelErosion and SupportErosion pass the configured model or support extruder number as
        /// the fan speed, and Support passes null. Steps that are not listed here do nothing.
        /// </summary>
        protected virtual void ExecuteStep(SettingStep step)
        {
            switch (step)
            {
                case SettingStep.OuterWalls:
                    Printer.Home();
                    break;
                case SettingStep.InnerWalls:
                    Printer.Pause();
                    break;
                case SettingStep.Floors:
                    Printer.Resume();
                    break;
                case SettingStep.Infill:
                    Printer.Stop();
                    break;
                case SettingStep.ModelErosion:
                    Printer.SetFanSpeed(CurrentConfiguration.ES_ExtruderNrModel);
                    break;
                case SettingStep.SupportErosion:
                    Printer.SetFanSpeed(CurrentConfiguration.ES_ExtruderNrSupport);
                    break;
                case SettingStep.Support:
                    Printer.SetFanSpeed(null);
                    break;
            }
        }

        public virtual void Generate()
        {
            var array = GetSteps();
            foreach (var step in array)
            {
                ExecuteStep(step);
            }
        }

        /// <summary>
        /// Stores InnerWalls then OuterWalls, adds Support when withSupport is true, and returns
        /// the configured model extruder number. With withSupport true, a later Generate pauses,
        /// homes, then calls SetFanSpeed(null).
        /// </summary>
        public virtual int ConfigureExtruder(IEnumerable<SettingStep> modes, int extruderNumber, bool isPreview = false, bool withSupport = false)
        {
            var list = new List<SettingStep>
            {
                SettingStep.InnerWalls,
                SettingStep.OuterWalls
            };
            if (withSupport)
            {
                list.Add(SettingStep.Support);
            }
            SetSteps(list.ToArray());
            return CurrentConfiguration.ES_ExtruderNrModel;
        }
    }
}
