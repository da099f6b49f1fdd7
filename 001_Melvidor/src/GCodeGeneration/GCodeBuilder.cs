/*
 * Builds an in-memory list of G-code commands for one print job and tracks the machine state
 * behind it: cursor, current nozzle, pending extrusion, fan, temperatures and port flags. Most
 * helpers end in AddCode, which appends to the list exposed as ZCode. Text lines reach it through
 * WriteLines, and structured moves through AddFormattedCommand or EmitMoveCommand. Nozzle-specific
 * behaviour is delegated to a strategy picked in the constructor from the printer model and the
 * switch-extruder setting. In absolute extrusion mode, PendingExtrusion carries the running E
 * value and is reset by a G92 after each retraction. EmitMoveCommand compares each new path type
 * with the previous one and may change the fan speed before writing the move.
 */
using LongGeometry;
using System;
using System.Collections.Generic;
using Melvidor.Data;
using Melvidor.Printers;
using Melvidor.Printers.Enums;
using Extruders;
using LegacyClipping;

namespace GCodeGeneration
{
    public partial class GCodeBuilder
    {
        /// <summary>
        /// Separators for WriteLines, so multi-line text with either line ending becomes one
        /// command per line.
        /// </summary>
        readonly string[] padding = new string[] { Environment.NewLine, "\n" };

        /// <summary>
        /// Template passed to every GCodeCommand.Create call in AddFormattedCommand.
        /// </summary>
        public GCodeCommand defaultCommand = new GCodeCommand(true);
        /// <summary>
        /// Chosen once by CreateExtruderStrategy and used for all nozzle checks and retraction
        /// hooks.
        /// </summary>
        readonly IExtruderStrategy commandFactory;
        /// <summary>
        /// Current extruder number. It is compared with ES_ExtruderNrModel to choose model or
        /// support retraction values and to decide whether the support Z offset applies.
        /// </summary>
        int nozzle;
        /// <summary>
        /// Path type of the last EmitMoveCommand call. Fan retargeting runs only when the type
        /// changes.
        /// </summary>
        ExtrusionType lastPath;
        /// <summary>
        /// Last port flags written. Because it starts as (false, false), an unforced
        /// SetSwitchState(false, false) writes nothing.
        /// </summary>
        FlagPair _lastPort = new FlagPair(false, false);
        public Point3 Cursor;
        SwitchState switchState;
        public int CurrentIndex;
        /// <summary>
        /// Running absolute E total since the last G92 E0. In relative mode it is not used for
        /// extrusion and retraction output.
        /// </summary>
        public double PendingExtrusion;
        /// <summary>
        /// An int rather than a byte, so the initial -1 never equals a real speed and the first fan
        /// request is always written.
        /// </summary>
        public int LastFanSpeed;
        /// <summary>
        /// Base fan speed requested by SetFanSpeed, before clamping. UpdateFanForPath falls back to
        /// it.
        /// </summary>
        public byte FanSpeed;
        public byte SupplementalFanSpeed;
        public int TargetTemperature;
        public int BedTemperature;
        public int ChamberTemperature;
        public bool IsActive;
        readonly JobContext context;
        int layer;
        /// <summary>
        /// Starts at -1, so the first-layer fan rules, which test for 0, stay off until a caller
        /// sets it.
        /// </summary>
        int lastLayer = -1;

        /// <summary>
        /// Returns the live list itself, so callers that add to it change the output directly.
        /// </summary>
        public List<GCodeCommand> ZCode
        {
            get { return commandList; }
        }

        public LongPair GetPosition()
        {
            // Scales the cursor to integer units by 1e7 and truncates toward zero. For example, X
            // = 12.3456 gives 123456000.
            return new LongPair((long)(Cursor.X * 1e7), (long)(Cursor.Y * 1e7));
        }

        public SwitchState GetSwitch()
        {
            return switchState;
        }

        public void SetSwitch(SwitchState state)
        {
            switchState = state;
        }

        public int GetExtruderNumber()
        {
            return nozzle;
        }

        public void SetExtruderNumber(int extruderNumber)
        {
            nozzle = extruderNumber;
            // The tool-select line is written immediately, at the current point in the output.
            WriteLines(GSyntax.EXTRUDER_NUMBER + nozzle.ToString());
        }

        public FlagPair GetFlagPair()
        {
            return _lastPort;
        }

        public JobContext GetPrinterContext()
        {
            return context;
        }

        public int Layer
        {
            get { return layer; }
            set { layer = value; }
        }

        public int GetLastLayer()
        {
            return lastLayer;
        }

        public void SetLastLayer(int layerNumber)
        {
            lastLayer = layerNumber;
        }

        public GCodeBuilder()
        {
            commandList = new List<GCodeCommand>();
        }

        /// <summary>
        /// context must be assigned before CreateExtruderStrategy runs, because the strategy choice
        /// reads the printer and configuration from it.
        /// </summary>
        public GCodeBuilder(JobContext context, float zPosition, int nozzle = -1) : this()
        {
            this.context = context;
            lastPath = ExtrusionType.Unknown;
            Layer = int.MinValue;
            // X and Y start at -1. Only the layer height is known at construction.
            Cursor = new Point3(-1, -1, zPosition);
            LastFanSpeed = -1;

            commandFactory = CreateExtruderStrategy();
            SetSwitch(new SwitchState());

            // Resets the extruder position to 0 as the first command in the list.
            AddFormattedCommand(92, null, null, null, null, 0.0, ExtrusionType.Command);
            // Assigned after the G92. That command carries no Z, so the support Z offset check in
            // AddFormattedCommand does not depend on it.
            this.nozzle = nozzle;
        }

        private IExtruderStrategy CreateExtruderStrategy()
        {
            // For the three named models, the Ps factory is used when ES_SwitchExtruder is off and
            // the Els factory when it is on. Every other model gets the default factory.
            switch (PrinterModelCatalog.GetModel(GetPrinterContext().Printer.HardwareVersion))
            {
                case PrinterModel.Inventure:
                    if (!GetPrinterContext().Configuration.ES_SwitchExtruder)
                    {
                        return new InventurePs.InventurePsFactory(this);
                    }
                    return new InventureEls.InventureElsFactory(this);
                case PrinterModel.M300Dual:
                    if (!GetPrinterContext().Configuration.ES_SwitchExtruder)
                    {
                        return new M300Ps.M300PsFactory(this);
                    }
                    return new M300Els.M300ElsFactory(this);
                case PrinterModel.Endureal:
                    if (!GetPrinterContext().Configuration.ES_SwitchExtruder)
                    {
                        return new EndurealPs.EndurealPsFactory(this);
                    }
                    return new EndurealEls.EndurealElsFactory(this);
                default:
                    return new DefaultExtruder.DefaultCommandFactory(this);
            }
        }

        public bool IsRelativeMode()
        {
            return GetPrinterContext().Printer.UsesRelativeExtrusion();
        }

        internal void SetNozzle(int nozzleNr)
        {
            commandFactory.SetNozzle(nozzleNr);
        }

        internal bool CanExtrude(int nozzleNr)
        {
            return commandFactory.CheckNozzle(nozzleNr);
        }

        internal bool IsExtruderReady()
        {
            return commandFactory.NozzleDumpDataOrPersist();
        }

        internal bool IsExtruderActive()
        {
            return commandFactory.RetractionBegin();
        }

        /// <summary>
        /// A translator is obtained for this builder on each call, and the path points are handed
        /// to it.
        /// </summary>
        internal void UpdateExtruder(double speed, List<List<LongPair>> points, Point3 eValues = null)
        {
            PathTranslatorFactory.GetTranslator(this).AddPathCommands(speed, points, eValues);
        }

        public void SetTemperatures(int temperature, int fanSpeed)
        {
            // The target is recorded, but the line is written on every call with no duplicate
            // check, unlike bed and chamber.
            TargetTemperature = temperature;
            WriteLines(string.Format(GSyntax.NOZZLE_SET, temperature, fanSpeed));
        }

        public string SetBedTemperature(int temperature)
        {
            // The command text is returned even when nothing is written. A negative value or the
            // current value writes nothing. Since BedTemperature starts at 0, a first request for
            // 0 is skipped.
            var ret = GSyntax.BED_TEMP_STABILIZATION + temperature + GSyntax.BED_TEMP_WAIT;
            if (BedTemperature == temperature || temperature < 0)
            {
                return ret;
            }
            BedTemperature = temperature;
            WriteLines(ret);
            return ret;
        }

        public string SetChamberTemperature(int chamberTemperature)
        {
            // Same rule as the bed: negative or unchanged values return the text without writing
            // it.
            var ret = GSyntax.CHAMBER_TEMP_STABILIZATION + chamberTemperature + GSyntax.CHAMBER_TEMP_WAIT;
            if (ChamberTemperature == chamberTemperature || chamberTemperature < 0)
            {
                return ret;
            }
            ChamberTemperature = chamberTemperature;
            WriteLines(ret);
            return ret;
        }

        public void WaitForHeating(int temperatureStabilizationTime = 0)
        {
            // A nonzero time selects the timed wait format. Zero uses the plain wait-for-heating
            // line.
            if (temperatureStabilizationTime != 0)
                WriteLines(string.Format(GSyntax.CHAMBER_TEMP_WAIT_TIME_BASED, temperatureStabilizationTime));
            else
                WriteLines(GSyntax.WAIT_FOR_HEATING);
        }

        public void SetFanSpeed(byte fanSpeed, bool onceSetFanSpeed = true)
        {
            FanSpeed = fanSpeed;
            ConsiderToSetFanSpeed(fanSpeed, onceSetFanSpeed);
        }
        
        private void ConsiderToSetFanSpeed(byte fanSpeed, bool onceSetFanSpeed)
        {
            // With the once flag set, speeds 1 to 50 are forced to 0. For example, 40 becomes 0,
            // and if LastFanSpeed is already 0 nothing is written.
            if (onceSetFanSpeed && fanSpeed < 51)
            {
                fanSpeed = 0;
            }
            // Skips writing a fan command identical to the last one.
            if (LastFanSpeed == fanSpeed)
            {
                return;
            }
            string text = GSyntax.FAN_SET + fanSpeed;
            LastFanSpeed = fanSpeed;
            WriteLines(text);
        }

        public void RetractFilament(int retractionSpeed, float retractionDistance, ExtrusionType type)
        {
            // Relative mode writes only the negated distance as E, for example -2 for a 2 unit
            // retraction.
            if (IsRelativeMode())
            {
                AddFormattedCommand(1, null, null, null, retractionSpeed, retractionDistance * -1f, type);
                return;
            }
            // Absolute mode writes the lowered total, then zeroes it with G92 E0. For example,
            // pending 10.5 and distance 2 writes E8.5, then G92 E0, leaving PendingExtrusion at 0.
            PendingExtrusion -= retractionDistance;
            AddFormattedCommand(1, null, null, null, retractionSpeed, PendingExtrusion, type);
            PendingExtrusion = 0.0;
            AddFormattedCommand(92, null, null, null, null, 0.0, ExtrusionType.Command);
        }

        public void RetractBack()
        {
            // Model-extruder values apply when the current nozzle is the model extruder. Any other
            // nozzle, including -1, gets the support values.
            int retractionSpeed = nozzle == GetPrinterContext().Configuration.ES_ExtruderNrModel ? GetPrinterContext().Configuration.R_BackSpeed : GetPrinterContext().Configuration.R_BackSupportSpeed;
            float retractionDistance = nozzle == GetPrinterContext().Configuration.ES_ExtruderNrModel ? GetPrinterContext().Configuration.R_Back : GetPrinterContext().Configuration.R_BackSupport;
            RetractFilament(retractionSpeed, retractionDistance, ExtrusionType.RetractionBack);
        }

        public void ExtrudeFilament(int extrusionSpeed, float extrusionDistance, ExtrusionType type)
        {
            if (IsRelativeMode())
            {
                this.AddFormattedCommand(1, null, null, null, extrusionSpeed, (double)extrusionDistance, type);
                return;
            }
            // Absolute mode adds to the total without a G92, so later moves continue counting from
            // it.
            this.PendingExtrusion += extrusionDistance;
            this.AddFormattedCommand(1, null, null, null, extrusionSpeed, this.PendingExtrusion, type);
        }

        public void ExtrudeForward()
        {
            int extrusionSpeed = nozzle == GetPrinterContext().Configuration.ES_ExtruderNrModel ? GetPrinterContext().Configuration.R_ForwardSpeed : GetPrinterContext().Configuration.R_ForwardSupportSpeed;
            float extrusionDistance = nozzle == GetPrinterContext().Configuration.ES_ExtruderNrModel ? GetPrinterContext().Configuration.R_Forward : GetPrinterContext().Configuration.R_ForwardSupport;
            ExtrudeFilament(extrusionSpeed, extrusionDistance, ExtrusionType.RetractionForward);
        }

        public void RetractWithParameters(MoveParameters cache)
        {
            RetractFilament(cache.ReturnSpeed, cache.ReturnDistance, cache.ReturnType);
        }

        public void ExtrudeWithParameters(MoveParameters cache)
        {
            ExtrudeFilament(cache.ExtrusionSpeed, cache.ExtrusionDistance, cache.ExtrusionPathType);
        }

        public void WriteCommand(string comment)
        {
            // A prefix is added only when the text does not already start with the comment marker.
            if (!comment.StartsWith(GSyntax.COMMENT))
                comment = GSyntax.COMMENT_PREFIX + comment;
            WriteLines(comment);
        }

        public void SetLayer(int layerNumber)
        {
            Layer = layerNumber;
            WriteLines(string.Format(GSyntax.NATURAL_LAYER_NR, layerNumber));
        }

        public void PrimeIdle()
        {
            // PendingExtrusion grows by R_ForwardIdle in both modes. Relative mode writes the
            // increment as E, and absolute mode writes the new total. Both go through
            // EmitMoveCommand, so fan retargeting can fire.
            PendingExtrusion = PendingExtrusion + GetPrinterContext().Configuration.R_ForwardIdle;
            if (IsRelativeMode())
            {
                EmitMoveCommand(null, null, null, GetPrinterContext().Configuration.R_ForwardSpeed, GetPrinterContext().Configuration.R_ForwardIdle, ExtrusionType.PrimeIdle);
                return;
            }
            EmitMoveCommand(null, null, null, GetPrinterContext().Configuration.R_ForwardSpeed, this.PendingExtrusion, ExtrusionType.PrimeIdle);
        }

        public void MoveIdle(double? x = null, double? y = null, double? z = null)
        {
            MoveIdleWithSpeed(GetPrinterContext().Configuration.R_IdleMoveSpeed, x, y, z);
        }

        public void MoveIdleWithSpeed(int? move_speed, double? x = null, double? y = null, double? z = null)
        {
            // Printers with rapid moves get G0 with no feed rate. Others get G1 at the given
            // speed.
            if (GetPrinterContext().Printer.SupportsRapidMove())
            {
                EmitMoveCommand(x, y, z, null, null, ExtrusionType.IdleMove, command: 0);
            }
            else
            {
                EmitMoveCommand(x, y, z, move_speed, null, ExtrusionType.IdleMove, command: 1);
            }
        }

        public void MoveDirect(double? x = null, double? y = null, double? z = null)
        {
            if (GetPrinterContext().Printer.SupportsRapidMove())
            {
                EmitMoveCommand(x, y, z, null, null, ExtrusionType.DirectMove, command: 0);
            }
            else
            {
                // Without rapid moves, the configured idle move speed is used, and the type is
                // DirectMove rather than IdleMove.
                EmitMoveCommand(x, y, z, GetPrinterContext().Configuration.R_IdleMoveSpeed, null, ExtrusionType.DirectMove, command: 1);
            }
        }

        public void EmitMoveCommand(double? x = null, double? y = null, double? z = null, int? formula_nr = null, double? e = null, ExtrusionType type = ExtrusionType.Unknown, int? speed = null, double? m_e = null, double? m_s = null, double? m_p = null, byte? da3 = null, int? temperature = null, int command = 1)
        {
            // The fan check compares the previous path type with the new one before the move is
            // written. The type is then stored even when it is Unknown.
            ValidateLastPath(lastPath, type);
            AddFormattedCommand(command, x, y, z, formula_nr, e, type, speed, m_e, m_s, m_p, da3, temperature);
            lastPath = type;
        }

        public void JumpToPosition(Point3 point, float z, int? activeExtruder)
        {
            // Retract, lift by R_JumpLiftZ, run the strategy's retraction hook, travel in XY,
            // lower to z, then re-prime with the waste tower amount.
            RetractBack();
            MoveIdle(null, null, (double?)(z + GetPrinterContext().Configuration.R_JumpLiftZ));
            // Called for its effect in the strategy. The returned flag is ignored.
            IsExtruderActive();
            MoveIdle(null, null, (double?)(z + GetPrinterContext().Configuration.R_JumpLiftZ));
            MoveIdle((double?)point.X, (double?)point.Y);
            MoveIdle(null, null, (double?)z);
            int extrusionSpeed;
            float wasteExtruderE;

            // A null activeExtruder never equals the model number, so the support speed and amount
            // are used.
            if (activeExtruder == GetPrinterContext().Configuration.ES_ExtruderNrModel)
            {
                extrusionSpeed = GetPrinterContext().Configuration.R_ForwardSpeed;
                wasteExtruderE = GetPrinterContext().Configuration.R_ForwardWasteTower;
            }
            else
            {
                extrusionSpeed = GetPrinterContext().Configuration.R_ForwardSupportSpeed;
                wasteExtruderE = GetPrinterContext().Configuration.R_ForwardSupportWasteTower;
            }
            ExtrudeFilament(extrusionSpeed, wasteExtruderE, ExtrusionType.RetractionForward);
            // The cursor takes the whole point, including point.Z, not the z argument the head was
            // lowered to.
            Cursor = point;
        }

        private void ValidateLastPath(ExtrusionType fromType, ExtrusionType toType)
        {
            EMpathChanger(fromType, toType, UpdateFanForPath);
        }

        private void EMpathChanger(ExtrusionType fromType, ExtrusionType toType, Action<ExtrusionType, ExtrusionType> action)
        {
            // The action runs only when the new type is known and differs from the last one.
            if (toType != ExtrusionType.Unknown && toType != fromType)
            {
                action(fromType, toType);
            }
        }

        private void UpdateFanForPath(ExtrusionType fromType, ExtrusionType toType)
        {
            // Rules are checked in order and the first match sets the speed. Non-printing types,
            // support types and the first layer without a raft leave the fan unchanged.
            if (!GetPrinterContext().Configuration.AutofanEnable)
            {
                return;
            }
            if (!FlowCalculator.IsPrinting(toType) || FlowCalculator.IsSupport(toType))
            {
                return;
            }
            if (!GetPrinterContext().Configuration.EnableRaft && GetLastLayer() == 0)
            {
                return;
            }

            byte fanSpeed;

            // Bottom-infill-related paths on layer 0 run with the fan off.
            if (GetLastLayer() == 0 && FlowCalculator.IsBottomInfillRelated(toType))
            {
                fanSpeed = 0;
            }
            else if ((toType == ExtrusionType.VisibleTopInfill || toType == ExtrusionType.VisibleTopInfillContour) && GetPrinterContext().Configuration.VT_FanSpeed != null)
            {
                // Percent settings scale to 0 to 255. For example, 50 gives 127.
                fanSpeed = (byte)((GetPrinterContext().Configuration.VT_FanSpeed.Value * 255) / 100);
            }
            else if ((toType == ExtrusionType.VisibleInfill || toType == ExtrusionType.VisibleInfillContour) && GetPrinterContext().Configuration.VD_FanSpeed != null)
            {
                // At 100% infill density the fan is off, whatever VD_FanSpeed is set to.
                fanSpeed = (byte)(GetPrinterContext().Settings.InfillDensity == 100 ? 0 : (GetPrinterContext().Configuration.VD_FanSpeed.Value * 255) / 100);
            }
            else if ((toType == ExtrusionType.VisibleBottomInfill || toType == ExtrusionType.VisibleBottomInfillContour) && GetPrinterContext().Configuration.VB_FanSpeed != null)
            {
                fanSpeed = (byte)((GetPrinterContext().Configuration.VB_FanSpeed.Value * 255) / 100);
            }
            else if ((toType == ExtrusionType.SupportInterfaceInfill || toType == ExtrusionType.SupportInterfaceContour || toType == ExtrusionType.SupportSmallInfill || toType == ExtrusionType.SupportSmallContour) && GetPrinterContext().Configuration.SG_SS_FanSpeed != null)
            {
                fanSpeed = (byte)((GetPrinterContext().Configuration.SG_SS_FanSpeed.Value * 255) / 100);
            }
            else if (toType == ExtrusionType.BridgeInfill && GetPrinterContext().Configuration.BR_FanSpeed != null)
            {
                fanSpeed = (byte)((GetPrinterContext().Configuration.BR_FanSpeed.Value * 255) / 100);
            }
            else if (FlowCalculator.IsInternalInfill(toType))
            {
                // Internal infill with no matching configured override runs with the fan off.
                fanSpeed = 0;
            }
            else
            {
                fanSpeed = FanSpeed;
            }
            // Passes the once flag, so any computed speed below 51 becomes 0 before the duplicate
            // check.
            ConsiderToSetFanSpeed(fanSpeed, true);
        }

        public void SetLinearAdvance()
        {
            // On printers that need homing: G28 for X and Y, then G28 for Z, G92 to zero all three
            // axes, then G1 lift to Z 15 at feed 180.
            if (GetPrinterContext().Printer.RequiresHoming())
            {
                AddFormattedCommand(28, 0.0, 0.0, null, null, null, ExtrusionType.Command);
                AddFormattedCommand(28, null, null, 0.0, null, null, ExtrusionType.Command);
                AddFormattedCommand(92, 0.0, 0.0, 0.0, null, null, ExtrusionType.Command);
                AddFormattedCommand(1, null, null, 15.0, 180, null, ExtrusionType.Command);
            }

            // Invariant culture keeps a point as the decimal separator in the K factor whatever
            // the system locale.
            WriteLines(string.Format(System.Globalization.CultureInfo.InvariantCulture, GSyntax.LINEAR_ADVANCE_K_FACTOR_SET, GetPrinterContext().Configuration.LinearAdvanceKFactor));
        }

        public void PreparePrint()
        {
            // The 0.2 lift is added to the cursor Z, and AddFormattedCommand may add the support
            // offset on top. Cursor itself is not updated.
            AddFormattedCommand(1, null, null, Cursor.Z + 0.2, null, null, ExtrusionType.IdleMove);

            SetFanSpeed(0, true);

            SetExtruderNumberCommands();

            AddFormattedCommand(28, 0.0, 0.0, null, null, null, ExtrusionType.Command);

            WriteLines(GSyntax.MOTORS_OFF);
        }

        public void SetExtruderNumberCommands()
        {
            // The model extruder line is always written. The support line follows only on a
            // two-extruder layout with switching enabled.
            WriteLines(string.Format(GSyntax.NOZZLE_SET_SELECTED_ONLY, 0, GetPrinterContext().Configuration.ES_ExtruderNrModel));
            if (ExtruderLayoutExtensions.HasSecondExtruder(GetPrinterContext().Printer.GetExtruderLayout()) && GetPrinterContext().Configuration.ES_SwitchExtruder)
            {
                WriteLines(string.Format(GSyntax.NOZZLE_SET_SELECTED_ONLY, 0, GetPrinterContext().Configuration.ES_ExtruderNrSupport));
            }
        }

        public void SetToolhead(int nozzleNumber)
        {
            WriteLines(string.Format(GSyntax.NOZZLE_NUMBER, 0, nozzleNumber));
        }

        public void SetSwitchState(bool moduleEmission, bool autoOn, bool force = false)
        {
            FlagPair ps = new FlagPair(moduleEmission, autoOn);

            // Flags are compared through their byte form. force writes the line even when nothing
            // changed.
            if ((byte)ps == (byte)GetFlagPair() && !force)
                return;

            _lastPort = ps;
            WriteLines(string.Format(GSyntax.PORT_PWR_M, moduleEmission ? 1 : 0, autoOn ? 1 : 0));
        }

        public void AddFormattedCommand(
            int? codeValue,
            double? x = null,
            double? y = null,
            double? z = null,
            int? formula = null,
            double? e = null,
            ExtrusionType type = ExtrusionType.Unknown,
            int? speed = null,
            double? m_e = null,
            double? m_s = null,
            double? m_p = null,
            byte? da3 = null,
            int? temperature = null)
        {
            // For G0 and G1 commands that carry Z, a nozzle other than the model extruder gets
            // ES_SupportOffsetZ added. G28 and G92 are never offset.
            if (codeValue.HasValue && codeValue.Value <= 1 && z.HasValue && this.nozzle != GetPrinterContext().Configuration.ES_ExtruderNrModel)
            {
                z = z + (double)GetPrinterContext().Configuration.ES_SupportOffsetZ;
            }
            AddCode(GCodeCommand.Create(codeValue, defaultCommand, x, y, z, formula, e, type, speed, m_e, m_s, m_p, da3, temperature));
        }

        public void WriteLines(string comment)
        {
            // Each non-empty line becomes its own raw command. Blank lines and empty input add
            // nothing.
            foreach (string m in comment.Split(padding, StringSplitOptions.RemoveEmptyEntries))
            {
                AddCode(new GCodeCommand(true, m));
            }
        }

        private void AddCode(GCodeCommand code)
        {
            // Null commands are dropped silently, so a null from GCodeCommand.Create adds nothing.
            if (code == null)
                return;
            ZCode.Add(code);
        }

        public void AddFanCommand(FanSettings fan)
        {
            bool relative = IsRelativeMode();
            // Writes code 70 with the fan setting as an int, in the extrusion mode currently in
            // effect.
            AddCode(new GCodeCommand(relative, null, null, null, null, null, null, ExtrusionType.Command, 70, null, null, null, null, (int)fan, null, null));
        }

        public void WriteFooter()
        {
            WriteLines(GSyntax.FOOTER);
        }

        public void SetJerk(float jerkX, float jerkY)
        {
            WriteLines(string.Format(GSyntax.JERK_SET, jerkX, jerkY));
        }

        /// <summary>
        /// Two independent flags. IsFullyEnabled is true only when both are set.
        /// </summary>
        public class SwitchState
        {
            public bool Primary;
            public bool Secondary;

            public bool IsFullyEnabled()
            {
                return Primary && Secondary;
            }
        }
    }
}
