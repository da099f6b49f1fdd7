using System;
using System.Collections.Generic;
using BinaryPacking;
using Crc8Checksum;
using PrintLayout;
using Printing.Enums;

namespace GCodeCommands
{
    /// <summary>
    /// Base of the binary command records of the Z-code file. Each record is written as a length
    /// byte, its version (the record id), its payload and a CRC-8 of those bytes; GetFlags gives
    /// that CRC for the record's current values, which FromBytes compares with the byte read.
    /// Length is not written: it holds the time, in seconds, at which the record is reached.
    /// </summary>
    public abstract class GCodeCommand : IBinaryPacked
    {
        public abstract byte Version { get; }

        public abstract string Label { get; }

        public uint Length { get; set; }

        public virtual bool IsValid => false;

        public abstract byte[] ToBytes(bool includeHeader);

        public abstract bool FromBytes(byte[] data);

        public abstract byte ComputeFlags(bool first, bool second);

        public byte GetFlags()
        {
            return Checksum.Compute(ToBytes(false));
        }

        /// <summary>
        /// Turns one G-code command into its records. Axis values are stored in machine units:
        /// X, Y and Z times the dimensions' Left, Top and Right, the extruder times Margin. G0/G1 give
        /// a feedrate record (when F is set) and a move; G4 a dwell in milliseconds; G28 a stop;
        /// G92 to zero the axis flags, otherwise the new positions; M104/M109 a temperature for a
        /// tool; M106/M107 the part fan (FanTwo, as the fan planner writes it); M73 the progress; a
        /// bare T the tool. Other commands give none.
        /// </summary>
        public static List<GCodeCommand> CreateCommands(Naming.Models.GCodeCommand command, PrintDimensions dimensions)
        {
            List<GCodeCommand> result = new List<GCodeCommand>();
            int? x = Scale(command.XPosition, dimensions.Left);
            int? y = Scale(command.YPosition, dimensions.Top);
            int? z = Scale(command.ZPosition, dimensions.Right);
            int? e = Scale(command.ExtruderPosition, dimensions.Margin);
            switch (command.GCodeNumber)
            {
                case 0:
                case 1:
                    if (command.FeedRate.HasValue && command.FeedRate.Value != 0)
                    {
                        result.Add(new Messaging.Integers.IntegerMessage(command.FeedRate.Value));
                    }
                    if (x.HasValue || y.HasValue || z.HasValue || e.HasValue)
                    {
                        result.Add(new Messaging.Optional.OptionalFieldsMessage(command.GetCommandType(), x, y, z, e));
                    }
                    return result;
                case 4:
                    result.Add(new Messages.Sequence.SequenceMessage((uint)(command.PParameter ?? 0)));
                    return result;
                case 28:
                    result.Add(new Messages.Flags.FlagsMessage());
                    return result;
                case 92:
                    if ((x ?? 0) == 0 && (y ?? 0) == 0 && (z ?? 0) == 0 && (e ?? 0) == 0)
                    {
                        result.Add(new Messaging.Flags.FlagsMessage(x.HasValue, y.HasValue, z.HasValue, e.HasValue));
                    }
                    else
                    {
                        result.Add(new Messages.Numeric.OptionalIntsMessage(x, y, z, e));
                    }
                    return result;
            }
            switch (command.MCodeNumber)
            {
                case 104:
                case 109:
                    result.Add(new Messages.ByteInt.ByteIntMessage(command.ToolIndex ?? 0, (int)Math.Round(command.PowerLevel ?? 0)));
                    return result;
                case 106:
                case 107:
                    result.Add(new Messaging.Optional.OptionalFieldsMessage(command.GetCommandType(), fanTwo: command.MCodeNumber == 107 ? 0 : (int)Math.Round(command.PowerLevel ?? 255)));
                    return result;
                case 73:
                    result.Add(new Messages.Filament.FilamentUsageMessage((byte)(command.PParameter ?? 0)));
                    return result;
                case 70:
                    result.Add(new ByteEnumMessages.ByteEnumMessage(command.ToolIndex ?? 0));
                    return result;
            }
            if (command.GCodeNumber == null && command.MCodeNumber == null && command.ToolIndex.HasValue)
            {
                result.Add(new Messages.Byte.ByteMessage(command.ToolIndex.Value));
            }
            return result;
        }

        /// <summary>
        /// The G-code command of a record, the reverse of CreateCommands; null for records that no
        /// command gives.
        /// </summary>
        public virtual Naming.Models.GCodeCommand Convert(PrintDimensions dimensions, bool relative)
        {
            switch (this)
            {
                case Messaging.Optional.OptionalFieldsMessage fan when fan.FanTwo.HasValue && fan.Primary == null && fan.Secondary == null && fan.Tertiary == null && fan.Quaternary == null:
                    return new Naming.Models.GCodeCommand(relative, null, mCode: 106, power: fan.FanTwo.Value);
                case Messaging.Optional.OptionalFieldsMessage move:
                    return new Naming.Models.GCodeCommand(relative, 1, Unscale(move.Primary, dimensions.Left), Unscale(move.Secondary, dimensions.Top), Unscale(move.Tertiary, dimensions.Right), null, Unscale(move.Quaternary, dimensions.Margin), move.GetMessageType());
                case Messaging.Integers.IntegerMessage feedrate:
                    return new Naming.Models.GCodeCommand(relative, 1, feed: feedrate.Value);
                case Messages.Sequence.SequenceMessage dwell:
                    return new Naming.Models.GCodeCommand(relative, 4, p: (int)dwell.GetSequence());
                case Messages.Flags.FlagsMessage:
                    return new Naming.Models.GCodeCommand(relative, 28);
                case Messaging.Flags.FlagsMessage reset:
                    return new Naming.Models.GCodeCommand(relative, 92, reset.GetFlags2().ResetX ? 0 : null, reset.GetFlags2().ResetY ? 0 : null, reset.GetFlags2().ResetZ ? 0 : null, null, reset.GetFlags2().ResetE ? 0 : null);
                case Messages.Numeric.OptionalIntsMessage position:
                    return new Naming.Models.GCodeCommand(relative, 92, Unscale(position.FirstValue, dimensions.Left), Unscale(position.SecondValue, dimensions.Top), Unscale(position.ThirdValue, dimensions.Right), null, Unscale(position.FourthValue, dimensions.Margin));
                case Messages.ByteInt.ByteIntMessage temperature:
                    return new Naming.Models.GCodeCommand(relative, null, mCode: 104, power: temperature.GetIntValue(), tool: temperature.GetByteValue());
                case Messages.Filament.FilamentUsageMessage progress:
                    return new Naming.Models.GCodeCommand(relative, null, mCode: 73, p: progress.Progress);
                case ByteEnumMessages.ByteEnumMessage section:
                    return new Naming.Models.GCodeCommand(relative, null, mCode: 70, tool: section.GetKind());
                case Messages.Byte.ByteMessage tool:
                    return new Naming.Models.GCodeCommand(relative, null, tool: tool.GetValue());
            }
            return null;
        }

        private static int? Scale(double? value, int unitsPerMillimeter)
        {
            return value.HasValue ? (int)Math.Round(value.Value * unitsPerMillimeter) : null;
        }

        private static double? Unscale(int? value, int unitsPerMillimeter)
        {
            return value.HasValue ? (double)value.Value / unitsPerMillimeter : null;
        }
    }
}
