/*
 * Builds an ordered list of setting steps for picking the model and support extruders, passes it
 * to SetSteps, and returns the extruder number the steps end on. ConfigureExtruder chooses between
 * two builders: one that emits only Model and Support steps with their separators, and a
 * dual-multimaterial one that also adds Support, Left and Right buttons. Each builder branches on
 * whether the active extruder is the configured model extruder, then on printer state flags. The
 * last element of the incoming extruders sequence decides whether a separator comes before or
 * after its group. A trailing None step is added in some states when the list lacks either
 * separator.
 */
using System.Collections.Generic;
using System.Linq;
using Devices.Controls;
using SettingGeneration;

namespace ExtruderSelection
{
    public abstract class SupportExtruderSelector : SettingsGenerator
    {
        public override bool IsEnabled() => true;

        public SupportExtruderSelector(IDeviceControls printer, Melvidor.Configuration.Configuration preset) : base(printer, preset)
        {
        }

        /// <summary>
        /// newExtruder starts at the incoming id and is only overwritten by branches that match, so
        /// if no printer state matches, the input extruder number comes back unchanged.
        /// </summary>
        public override int ConfigureExtruder(IEnumerable<SettingStep> extruders, int printerExtruderID, bool isDualMultimaterial = false, bool isMultimaterial = false)
        {
            var newExtruder = printerExtruderID;
            // isDualMultimaterial chooses the builder with Left and Right buttons; isMultimaterial
            // only affects whether a trailing None step is appended.
            SetSteps(isDualMultimaterial ? LeftRightButtons(extruders, printerExtruderID, isMultimaterial, ref newExtruder) : AtLeastOneExtruderHasSupports(extruders, printerExtruderID, isMultimaterial, ref newExtruder));
            
            return newExtruder;
        }

        /// <summary>
        /// Within each branch the two blocks are separate ifs, so both can run; the later block
        /// appends after the first and its extruder number wins. Example: with the model extruder
        /// active, printing and homed, the result is the model pair followed by SupportSeparator
        /// and Support, and the support extruder number is returned.
        /// </summary>
        private IEnumerable<SettingStep> AtLeastOneExtruderHasSupports(IEnumerable<SettingStep> extruders, int printerExtruderID, bool isMultimaterial, ref int newExtruder)
        {
            var list = new List<SettingStep>(4);
            
            // Any id other than the configured model number takes the else branch, not only the
            // support number.
            if (printerExtruderID == CurrentConfiguration.ES_ExtruderNrModel)
            {
                if (Printer.IsPrinting())
                {
                    if (Printer.IsHomed() || Printer.IsPaused())
                    {
                        // Enumerable.Last throws on an empty sequence, so extruders must hold at
                        // least one step here. When the previous sequence ended on Model, the
                        // separator goes after Model; otherwise it goes before it.
                        if (extruders.Last() == SettingStep.Model)
                        {
                            list.Add(SettingStep.Model);
                            list.Add(SettingStep.ModelSeparator);
                        }
                        else
                        {
                            list.Add(SettingStep.ModelSeparator);
                            list.Add(SettingStep.Model);
                        }
                    }
                    else
                    {
                        list.Add(SettingStep.Model);
                    }
                    
                    newExtruder = CurrentConfiguration.ES_ExtruderNrModel;
                }
                if (Printer.IsHomed())
                {
                    list.Add(SettingStep.SupportSeparator);
                    list.Add(SettingStep.Support);
                    newExtruder = CurrentConfiguration.ES_ExtruderNrSupport;
                }
            }
            else
            {
                if (Printer.IsHomed())
                {
                    // This mirrors the model branch: the separator goes last only when the
                    // previous sequence ended on Support.
                    if (extruders.Last() == SettingStep.Support)
                    {
                        list.Add(SettingStep.Support);
                        list.Add(SettingStep.SupportSeparator);
                    }
                    else
                    {
                        list.Add(SettingStep.SupportSeparator);
                        list.Add(SettingStep.Support);
                    }

                    newExtruder = CurrentConfiguration.ES_ExtruderNrSupport;
                }
                // This block always puts its separator first, unlike the support block above it.
                if (Printer.IsPrinting())
                {
                    list.Add(SettingStep.ModelSeparator);
                    list.Add(SettingStep.Model);
                    newExtruder = CurrentConfiguration.ES_ExtruderNrModel;
                }
            }
            
            // None is appended unless both separators are present. Example: with the model
            // extruder active, printing, not homed and not paused, the list is [Model]; it becomes
            // [Model, None] only when isMultimaterial is true.
            if (isMultimaterial || Printer.IsHomed() || Printer.IsPaused())
            {
                if (!list.Contains(SettingStep.ModelSeparator) || !list.Contains(SettingStep.SupportSeparator))
                {
                    list.Add(SettingStep.None);
                }
            }
            
            return list;
        }

        /// <summary>
        /// Same shape as the other builder, but the support part is gated by HasBottomSupport or
        /// IsConnected instead of IsHomed. Support is paired after Model, and Left and Right after
        /// SupportSeparator, so the list can reach six entries.
        /// </summary>
        private IEnumerable<SettingStep> LeftRightButtons(IEnumerable<SettingStep> extruders, int printerExtruderID, bool isMultimaterial, ref int newExtruder)
        {
            var list_i = new List<SettingStep>(4);

            if (printerExtruderID == CurrentConfiguration.ES_ExtruderNrModel)
            {
                if (Printer.IsPrinting() || Printer.IsHomed())
                {
                    if (Printer.HasBottomSupport() || Printer.IsPaused())
                    {
                        // The separator goes last only when the previous sequence ended on Model
                        // or Support.
                        if ((new[]
                            {
                                SettingStep.Model,
                                SettingStep.Support
                            }).Contains(extruders.Last()))
                        {
                            list_i.Add(SettingStep.Model);
                            list_i.Add(SettingStep.Support);
                            list_i.Add(SettingStep.ModelSeparator);
                        }
                        else
                        {
                            list_i.Add(SettingStep.ModelSeparator);
                            list_i.Add(SettingStep.Model);
                            list_i.Add(SettingStep.Support);
                        }

                    }
                    else
                    {
                        list_i.Add(SettingStep.Model);
                        list_i.Add(SettingStep.Support);
                    }

                    newExtruder = CurrentConfiguration.ES_ExtruderNrModel;
                }

                if (Printer.HasBottomSupport() || Printer.IsConnected())
                {
                    list_i.Add(SettingStep.SupportSeparator);
                    list_i.Add(SettingStep.Left);
                    list_i.Add(SettingStep.Right);

                    newExtruder = CurrentConfiguration.ES_ExtruderNrSupport;
                }
            }
            else
            {
                if (Printer.HasBottomSupport() || Printer.IsConnected())
                {
                    // The separator goes last only when the previous sequence ended on Left or
                    // Right.
                    if ((new[]
                            {SettingStep.Left, SettingStep.Right})
                        .Contains(extruders.Last()))
                    {
                        list_i.Add(SettingStep.Left);
                        list_i.Add(SettingStep.Right);
                        list_i.Add(SettingStep.SupportSeparator);
                    }
                    else
                    {
                        list_i.Add(SettingStep.SupportSeparator);
                        list_i.Add(SettingStep.Left);
                        list_i.Add(SettingStep.Right);
                    }

                    newExtruder = CurrentConfiguration.ES_ExtruderNrSupport;
                }

                if (Printer.IsPrinting() || Printer.IsHomed())
                {
                    list_i.Add(SettingStep.ModelSeparator);
                    list_i.Add(SettingStep.Model);
                    list_i.Add(SettingStep.Support);

                    newExtruder = CurrentConfiguration.ES_ExtruderNrModel;
                }
            }

            // Same None rule as the other builder, but gated by HasBottomSupport rather than
            // IsHomed. Example: with the support extruder active, bottom support present, not
            // printing or homed, and a last prior step other than Left or Right, the result is
            // [SupportSeparator, Left, Right, None].
            if (isMultimaterial || Printer.HasBottomSupport() || Printer.IsPaused())
            {
                if (!list_i.Contains(SettingStep.ModelSeparator) || !list_i.Contains(SettingStep.SupportSeparator))
                {
                    list_i.Add(SettingStep.None);
                }
            }

            return list_i;
        }
    }
}
