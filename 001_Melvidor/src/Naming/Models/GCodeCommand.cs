/*
 * Holds one G-code line as a set of optional numbered fields and converts between that form and
 * text. The text constructor splits off a trailing comment, pulls key/value pairs with a pattern
 * from the string table and parses each known key with a shared format provider. FormatCommand
 * writes the set fields back in a fixed order and can add the extruder value to a caller's running
 * offset. Create either builds a full command or, when Configuration.COMPRESS_GCODE is on, reduces
 * it through CreateDelta to the fields that changed against a caller-owned previous command and
 * writes those changes into that command. That previous command is shared state and must be passed
 * to every later Create, so each delta is measured against the latest values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using Printing.Enums;
using Melvidor.PrintFeatures;
using Melvidor.Configuration;
using StringResources;

namespace Naming.Models {
    public class GCodeCommand : ICloneable {
        /// <summary>
        /// The two strings that mark the start of trailing text, set in the static constructor; a
        /// line is split at the first one found.
        /// </summary>
        private static readonly string[] CommentSeparators;

        /// <summary>
        /// One culture, shared by parsing and formatting, so numbers are read and written the same
        /// way whatever the current thread culture is.
        /// </summary>
        private static IFormatProvider FormatProvider;
        private int? gCodeNumber;
        private double? xPosition;
        private double? yPosition;
        private double? zPosition;
        private double? aAxis;
        private double? bAxis;
        private int? feedRate;
        private double? extruderPosition;
        private ContourType commandType;
        private string comment;
        private int? mCodeNumber;
        private double? powerLevel;
        private byte? toolIndex;
        private int? pParameter;
        /// <summary>
        /// Fixed at construction and never changed, not even by Reset; CreateDelta reads it to
        /// decide whether an unchanged extruder value must still be written.
        /// </summary>
        private readonly bool isRelativeExtrusion;
        private float? kParameter;
        
        public int? GCodeNumber {
            get { return gCodeNumber; }
            set { gCodeNumber = value; }
        }

        public double? XPosition {
            get { return xPosition; }
            set { xPosition = value; }
        }

        public double? YPosition {
            get { return yPosition; }
            set { yPosition = value; }
        }

        public double? ZPosition {
            get { return zPosition; }
            set { zPosition = value; }
        }

        public double? AAxis {
            get { return aAxis; }
            set { aAxis = value; }
        }

        public double? BAxis {
            get { return bAxis; }
            set { bAxis = value; }
        }

        public int? FeedRate {
            get { return feedRate; }
            set { feedRate = value; }
        }

        public double? ExtruderPosition {
            get { return extruderPosition; }
            set { extruderPosition = value; }
        }

        /// <summary>
        /// The contour type is kept apart from the comment: parsing sets the comment only when the
        /// trailing text is not a known feature, and formatting writes each one under its own
        /// prefix.
        /// </summary>
        public ContourType GetCommandType() {
            return commandType;
        }

        public void SetCommandType(ContourType type) {
            commandType = type;
        }

        public string GetComment() {
            return comment;
        }

        public void SetComment(string text) {
            comment = text;
        }

        public int? MCodeNumber {
            get { return mCodeNumber; }
            set { mCodeNumber = value; }
        }

        public double? PowerLevel {
            get { return powerLevel; }
            set { powerLevel = value; }
        }

        public byte? ToolIndex {
            get { return toolIndex; }
            set { toolIndex = value; }
        }

        public int? PParameter {
            get { return pParameter; }
            set { pParameter = value; }
        }

        public float? KParameter {
            get { return kParameter; }
            set { kParameter = value; }
        }

        /// <summary>
        /// Leaves every field unset; the caller fills the properties one by one.
        /// </summary>
        public GCodeCommand(bool relativeExtrusion) {
            isRelativeExtrusion = relativeExtrusion;
        }

        /// <summary>
        /// Every parameter is stored as given with no checks; the optional ones default to unset
        /// and the type defaults to ContourType.Unknown.
        /// </summary>
        public GCodeCommand(
            bool relativeExtrusion,
            int? gCode,
            double? x = null, double? y = null, double? z = null,
            int? feed = null, double? extruder = null, ContourType type = ContourType.Unknown,
            int? mCode = null, double? power = null, double? a = null, double? b = null,
            byte? tool = null, int? p = null, float? k = null,
            string text = null
        ) {
            gCodeNumber = gCode;
            xPosition = x;
            yPosition = y;
            zPosition = z;
            feedRate = feed;
            extruderPosition = extruder;
            commandType = type;
            mCodeNumber = mCode;
            powerLevel = power;
            aAxis = a;
            bAxis = b;
            toolIndex = tool;
            pParameter = p;
            KParameter = k;
            comment = text;
            isRelativeExtrusion = relativeExtrusion;
        }

        /// <summary>
        /// A null line returns at once, so every field, the extrusion flag included, stays at its
        /// default.
        /// </summary>
        public GCodeCommand(bool relativeExtrusion, string line) {
            if (line == null) {
                return;
            }

            // The limit of 2 keeps any later separator inside the trailing text, so a comment can
            // itself hold separator characters.
            String[] parts = line.Split(CommentSeparators, 2, StringSplitOptions.None);
            commandType = ContourType.Unknown;

            if (parts.Length > 1) {
                commandType = PrintFeatureExtensions.ParseFeature(parts[1]);

                // Trailing text that names no known feature is kept word for word as the comment;
                // a recognised feature leaves the comment null.
                if (commandType == ContourType.Unknown) {
                    comment = parts[1];
                }
            }

            // Each match yields a key in group 1 and its value in group 2; only the text before
            // the separator is searched, so words inside a comment are never read as parameters.
            MatchCollection matches = Regex.Matches(parts[0], StringTable.GetMessage(85858));
            Dictionary<string, string> values = new Dictionary<string, string>();

            // When a key repeats, the first value is kept and later ones are ignored.
            foreach (Match match in matches) {
                if (!values.ContainsKey(match.Groups[1].Value)) {
                    values.Add(match.Groups[1].Value, match.Groups[2].Value);
                }
            }

            // Each known key is parsed only if present, so missing keys stay null; a value the
            // parser cannot read throws FormatException and one out of range throws
            // OverflowException, ending construction.
            if (values.ContainsKey(StringTable.GetMessage(85906))) {
                GCodeNumber = int.Parse(values[StringTable.GetMessage(85906)], FormatProvider);
            }

            if (values.ContainsKey(StringTable.GetMessage(33696))) {
                XPosition = double.Parse(values[StringTable.GetMessage(33696)], FormatProvider);
            }

            if (values.ContainsKey(StringTable.GetMessage(33702))) {
                YPosition = double.Parse(values[StringTable.GetMessage(33702)], FormatProvider);
            }

            if (values.ContainsKey(StringTable.GetMessage(82470))) {
                ZPosition = double.Parse(values[StringTable.GetMessage(82470)], FormatProvider);
            }

            if (values.ContainsKey(StringTable.GetMessage(8398))) {
                AAxis = double.Parse(values[StringTable.GetMessage(8398)], FormatProvider);
            }

            if (values.ContainsKey(StringTable.GetMessage(8328))) {
                BAxis = double.Parse(values[StringTable.GetMessage(8328)], FormatProvider);
            }

            if (values.ContainsKey(StringTable.GetMessage(69570))) {
                FeedRate = int.Parse(values[StringTable.GetMessage(69570)], FormatProvider);
            }

            if (values.ContainsKey(StringTable.GetMessage(82476))) {
                ExtruderPosition = double.Parse(values[StringTable.GetMessage(82476)], FormatProvider);
            }

            if (values.ContainsKey(StringTable.GetMessage(22146))) {
                MCodeNumber = int.Parse(values[StringTable.GetMessage(22146)], FormatProvider);
            }

            if (values.ContainsKey(StringTable.GetMessage(85912))) {
                PowerLevel = double.Parse(values[StringTable.GetMessage(85912)], FormatProvider);
            }

            // The tool index is parsed as a byte, so a value above 255 throws OverflowException.
            if (values.ContainsKey(StringTable.GetMessage(33708))) {
                ToolIndex = byte.Parse(values[StringTable.GetMessage(33708)], FormatProvider);
            }

            if (values.ContainsKey(StringTable.GetMessage(85918))) {
                PParameter = int.Parse(values[StringTable.GetMessage(85918)], FormatProvider);
            }

            if (values.ContainsKey(StringTable.GetMessage(85924))) {
                // K is parsed with the fixed format provider, like the other values.
                KParameter = float.Parse(values[StringTable.GetMessage(85924)], NumberStyles.Float, FormatProvider);
            }

            // Set last because the readonly field can be assigned only in a constructor, and the
            // parsing steps above do not depend on it.
            isRelativeExtrusion = relativeExtrusion;
        }

        /// <summary>
        /// Passes a null offset, so the extruder value is written as stored and no running total is
        /// changed.
        /// </summary>
        public override string ToString() {
            double? extruderOffset = default;
            return FormatCommand(ref extruderOffset);
        }

        /// <summary>
        /// Each set field becomes one piece of text in a fixed order (G, M, axes, feed, extruder,
        /// power, tool, P, K, then type and comment) whatever order it was parsed in.
        /// </summary>
        public string FormatCommand(ref double? extruderOffset) {
            List<string> parts = new List<string>(6);

            if (gCodeNumber != null) {
                parts.Add(string.Format(
                    FormatProvider, StringTable.GetMessage(85930), gCodeNumber
                ));
            }

            if (mCodeNumber != null) {
                parts.Add(string.Format(FormatProvider, StringTable.GetMessage(85942), mCodeNumber.Value));
            }

            if (xPosition != null) {
                parts.Add(string.Format(
                    FormatProvider, StringTable.GetMessage(85954), xPosition.Value
                ));
            }

            if (yPosition != null) {
                parts.Add(string.Format(
                    FormatProvider, StringTable.GetMessage(85980), yPosition.Value
                ));
            }

            // Z alone is rounded before formatting: 1.23456 is written as 1.2346.
            if (zPosition != null) {
                parts.Add(string.Format(
                    FormatProvider, StringTable.GetMessage(86006),
                    Math.Round(zPosition.Value, 4)
                ));
            }

            if (aAxis != null) {
                parts.Add(string.Format(
                    FormatProvider, StringTable.GetMessage(86032), aAxis.Value
                ));
            }

            if (bAxis != null) {
                parts.Add(string.Format(
                    FormatProvider, StringTable.GetMessage(86058), bAxis.Value
                ));
            }

            if (feedRate != null) {
                parts.Add(string.Format(FormatProvider, StringTable.GetMessage(86084), feedRate.Value));
            }

            // A null offset stays null after the addition, so the stored value is written as is.
            // With an offset of 10 and a stored 2.5, the offset becomes 12.5 and 12.5 is written,
            // so the caller's total grows by one line each call.
            if (extruderPosition != null) {
                parts.Add(string.Format(
                    FormatProvider, StringTable.GetMessage(86096), (extruderOffset += extruderPosition) ?? extruderPosition.Value
                ));
            }

            if (powerLevel != null) {
                parts.Add(string.Format(
                    FormatProvider, StringTable.GetMessage(86122), powerLevel.Value
                ));
            }

            if (toolIndex != null) {
                parts.Add(string.Format(
                    FormatProvider, StringTable.GetMessage(86148), toolIndex.Value
                ));
            }

            if (pParameter != null) {
                parts.Add(string.Format(FormatProvider, StringTable.GetMessage(86160), pParameter.Value));
            }

            if (KParameter != null) {
                parts.Add($"{StringTable.GetMessage(85924)}{KParameter.Value.ToString(StringTable.GetMessage(18316), FormatProvider)}");
            }

            // The type and the comment share their prefix with the second comment separator, so
            // the parsing constructor treats whatever follows it as trailing text.
            if (commandType != ContourType.Unknown) {
                parts.Add(StringTable.GetMessage(22216) + PrintFeatureExtensions.ToDelimitedString(commandType, '<', '>', true));
            }

            if (comment != null) {
                parts.Add(StringTable.GetMessage(22216) + comment);
            }

            // With no field set, the result is an empty string.
            return string.Join(StringTable.GetMessage(14766), parts);
        }

        /// <summary>
        /// Compressed path: returns only what changed against previous and brings previous up to
        /// date, so previous must be the command built by the last call.
        /// </summary>
        private static GCodeCommand CreateAndUpdate(
            GCodeCommand previous,
            int? gCode,
            double? x = null, double? y = null, double? z = null,
            int? feed = null, double? extruder = null, ContourType type = ContourType.Unknown,
            int? mCode = null, double? power = null, double? a = null, double? b = null,
            byte? tool = null, int? p = null
        ) {
            // The full command is built first, so the reset branch can return it whole and
            // CreateDelta can compare it with previous.
            GCodeCommand command = new GCodeCommand(
                previous.isRelativeExtrusion, gCode, x, y, z, feed, extruder, type, mCode, power, a, b, tool, p
            );

            // For the value 101, the stored state is cleared and the full command is returned with
            // no delta, so the next call compares against empty fields.
            if (gCode == 101) {
                previous.Reset();
                return command;
            }

            // The delta must be taken before previous is changed below, because CreateDelta
            // compares against the old values.
            GCodeCommand delta = CreateDelta(previous, command);

            // Only fields the delta carries are copied, and unset ones keep their old values, so
            // previous keeps the latest known value of each field across calls.
            if (delta.GCodeNumber.HasValue) {
                previous.GCodeNumber = delta.GCodeNumber;
            }

            if (delta.XPosition.HasValue) {
                previous.XPosition = delta.XPosition;
            }

            if (delta.YPosition.HasValue) {
                previous.YPosition = delta.YPosition;
            }

            if (delta.ZPosition.HasValue) {
                previous.ZPosition = delta.ZPosition;
            }

            if (delta.FeedRate.HasValue) {
                previous.FeedRate = delta.FeedRate;
            }

            if (delta.ExtruderPosition.HasValue) {
                previous.ExtruderPosition = delta.ExtruderPosition;
            }

            if (delta.MCodeNumber.HasValue) {
                previous.MCodeNumber = delta.MCodeNumber;
            }

            if (delta.AAxis.HasValue) {
                previous.AAxis = delta.AAxis;
            }

            if (delta.BAxis.HasValue) {
                previous.BAxis = delta.BAxis;
            }

            if (delta.PowerLevel.HasValue) {
                previous.PowerLevel = delta.PowerLevel;
            }

            if (delta.ToolIndex.HasValue) {
                previous.ToolIndex = delta.ToolIndex;
            }

            if (delta.PParameter.HasValue) {
                previous.PParameter = delta.PParameter;
            }

            return delta;
        }

        /// <summary>
        /// With compression on, previous is required and a null one throws ArgumentException; with
        /// it off, previous only supplies the extrusion mode.
        /// </summary>
        public static GCodeCommand Create(int? gCode,
            GCodeCommand previous = null,
            double? x = null, double? y = null, double? z = null,
            int? feed = null, double? extruder = null, ContourType type = ContourType.Unknown,
            int? mCode = null, double? power = null, double? a = null, double? b = null,
            byte? tool = null, int? p = null
        ) {
            if (Configuration.COMPRESS_GCODE) {
                if (previous == null) {
                    throw new ArgumentException();
                }

                return CreateAndUpdate(
                    previous, gCode, x, y, z, feed, extruder, type, mCode, power, a, b, tool, p
                );
            }

            // When not in compact mode the full command is returned; the previous one gives only
            // its extrusion mode, which is absolute when there is none.
            return new GCodeCommand(
                previous?.isRelativeExtrusion ?? false, gCode, x, y, z, feed, extruder, type, mCode, power, a, b, tool, p
            );
        }

        /// <summary>
        /// A null previous returns current itself rather than a copy, so the caller then shares
        /// that instance.
        /// </summary>
        public static GCodeCommand CreateDelta(
            GCodeCommand previous, GCodeCommand current
        ) {
            if (previous == null) {
                return current;
            }

            // A full copy is returned when the G numbers differ and are not the pair 0 and 1, or
            // when an M code is present. Previous 0 and current 1 sum to 1, so only changes are
            // kept; previous 1 and current 2 give a full copy. If only one G number is null, the
            // lifted comparisons are true, so this also gives a full copy.
            if ((previous.GCodeNumber != current.GCodeNumber && previous.GCodeNumber + current.GCodeNumber != 1) || current.MCodeNumber != null) {
                return current.Clone() as GCodeCommand;
            }

            // The delta always keeps the current G number and type, while every other field starts
            // unset and is filled below only where it differs.
            GCodeCommand delta = new GCodeCommand(
                previous.isRelativeExtrusion, current.GCodeNumber, null, null, null, null, null,
                current.GetCommandType(), null, null, null, null, null, null
            );

            if (previous.XPosition != current.XPosition) {
                delta.XPosition = current.XPosition;
            }

            if (previous.YPosition != current.YPosition) {
                delta.YPosition = current.YPosition;
            }

            if (previous.ZPosition != current.ZPosition) {
                delta.ZPosition = current.ZPosition;
            }

            if (previous.FeedRate != current.FeedRate) {
                delta.FeedRate = current.FeedRate;
            }

            // In relative mode an unchanged extruder amount is still written, because each value
            // is an increment. Previous 0.5 and current 0.5 give 0.5 in the delta. It is dropped
            // only when the previous amount is exactly 0 and the current one is also 0; a null
            // previous counts as non-zero.
            if (previous.ExtruderPosition != current.ExtruderPosition || (previous.isRelativeExtrusion && previous.ExtruderPosition != 0)) {
                delta.ExtruderPosition = current.ExtruderPosition;
            }

            if (previous.AAxis != current.AAxis) {
                delta.AAxis = current.AAxis;
            }

            if (previous.BAxis != current.BAxis) {
                delta.BAxis = current.BAxis;
            }

            if (previous.ToolIndex != current.ToolIndex) {
                delta.ToolIndex = current.ToolIndex;
            }

            if (previous.PParameter != current.PParameter) {
                delta.PParameter = current.PParameter;
            }

            return delta;
        }

        /// <summary>
        /// Copies every field, the comment and K included, into a new instance with the same
        /// extrusion mode.
        /// </summary>
        public object Clone() {
            return new GCodeCommand(
                isRelativeExtrusion, gCodeNumber, xPosition, yPosition, zPosition,
                feedRate, extruderPosition, commandType, mCodeNumber, powerLevel,
                aAxis, bAxis, toolIndex, pParameter, KParameter, comment
            );
        }

        /// <summary>
        /// Clears every field and the type and comment, but keeps the readonly extrusion mode.
        /// </summary>
        public void Reset() {
            GCodeNumber = null;
            XPosition = null;
            YPosition = null;
            ZPosition = null;
            FeedRate = null;
            ExtruderPosition = null;
            MCodeNumber = null;
            PowerLevel = null;
            AAxis = null;
            BAxis = null;
            ToolIndex = null;
            PParameter = null;
            KParameter = null;
            SetCommandType(ContourType.Unknown);
            SetComment(null);
        }

        /// <summary>
        /// Runs before first use of the type, so the separators and format provider are set before
        /// any parsing or formatting.
        /// </summary>
        static GCodeCommand() {
            CommentSeparators = new string[] {StringTable.GetMessage(86172), StringTable.GetMessage(22216)};
            FormatProvider = CultureInfo.GetCultureInfo(StringTable.GetMessage(910));
        }
    }
}
