/*
 * Rewrites rapid-move G-code lines to compensate axis backlash. For G0/G00, AdjustLine passes X,
 * then Y, through HandleGcode53M53Sub. That method asks DeltaNeedsReset whether travel on the axis
 * has reversed, flips the axis sign if so, and offsets coordinates by the axis amount times that
 * sign. On a reversal it also builds an extra G0 line, returned before the rewritten line. Signs,
 * last targets and absorbed reversals persist between calls, so lines must arrive in file order; a
 * command from the string table resets positions and signs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using StringResources;

namespace BacklashCompensation;

public class Gcode
{
    /// <summary>
    /// Travel sign for Y, +1 or -1; m53Index holds the same for X.
    /// </summary>
    private int gM53Index;
    private int m53Index;
    /// <summary>
    /// X compensation amount; e1 is the Y amount and eLen the reversal tolerance.
    /// </summary>
    private double gcregex;
    private double e1;
    private double eLen;
    private double currx;
    private double curry;
    /// <summary>
    /// Sum of small X reversals absorbed within tolerance; oldy does the same for Y.
    /// </summary>
    private double oldx;
    private double oldy;
    /// <summary>
    /// Coordinate number format. It is static, so the last constructor call sets it for every
    /// instance.
    /// </summary>
    private static string regex;
    private static IFormatProvider cult;

    public double GetXLimit()
    {
        return this.gcregex;
    }

    public double GetYLimit()
    {
        return this.e1;
    }

    public Gcode(double eLen, double xLen, double yLen = 0.05, string regex = "0.0000")
    {
        this.gM53Index = 1;
        this.m53Index = 1;
        this.gcregex = 0.1;
        this.e1 = 0.1;
        this.eLen = 0.01;
        // Parameter eLen becomes the X amount, xLen the Y amount and yLen the tolerance.
        this.gcregex = eLen;
        this.e1 = xLen;
        this.eLen = yLen;
        this.oldy = 0.0;
        Gcode.regex = regex;
    }

    static Gcode()
    {
        Gcode.cult = CultureInfo.GetCultureInfo(StringTable.GetMessage(910));
    }

    public List<string> AdjustLine(string line)
    {
        List<string> stringList = new List<string>(2);
        // With both amounts zero, every line, blank ones included, passes through unchanged.
        if (this.gcregex == 0.0 && this.e1 == 0.0)
        {
            stringList.Add(line);
            return stringList;
        }
        // Blank lines are dropped by returning the empty list.
        if (string.IsNullOrWhiteSpace(line))
            return stringList;
        string command;
        if (line.IndexOf(" ") == -1)
        {
            command = line;
        }
        else
        {
            string str2 = line;
            int length = str2.IndexOf(" ");
            command = str2.Remove(length);
        }
        string upperCommand = command.ToUpper();
        if (upperCommand == "G00" || upperCommand == "G0")
        {
            string empty = string.Empty;
            // X and Y share one extra line, so reversals on both axes yield a single G0 move.
            this.currx = this.HandleGcode53M53Sub(this.currx, ref this.m53Index, "X", this.gcregex, ref line, ref empty, ref this.oldx);
            this.curry = this.HandleGcode53M53Sub(this.curry, ref this.gM53Index, "Y", this.e1, ref line, ref empty, ref this.oldy);
            if (empty.Length > 0)
                stringList.Add(empty);
        }
        else if (upperCommand == StringTable.GetMessage(33686))
        {
            this.currx = 0.0;
            this.curry = 0.0;
            this.m53Index = 1;
            this.gM53Index = 1;
        }
        stringList.Add(line);
        return stringList;
    }

    private double HandleGcode53M53Sub(
        double currVal,
        ref int mIndex,
        string letter,
        double delta,
        ref string line,
        ref string newline,
        ref double oldVal)
    {
        int startIndex = line.IndexOf(letter);
        if (startIndex == -1)
            return currVal;
        int endIndex = line.IndexOf(" ", startIndex);
        if (endIndex == -1)
            endIndex = line.Length;
        // The number runs from after the letter to the next space or line end. It is parsed in the
        // static culture and throws if it is not numeric.
        double targetValue = double.Parse(line.Substring(startIndex + 1, endIndex - startIndex - 1), Gcode.cult);
        if (!this.DeltaNeedsReset(currVal, targetValue, mIndex, ref oldVal))
        {
            // Example: amount 0.1, sign 1, current X 10, line "G0 X5". This is a reversal, so the
            // sign becomes -1, the extra line is "G0 X9.9000" and the line becomes "G0 X4.9000".
            // The uncompensated 5 is returned as the new current value.
            mIndex = -mIndex;
            double compensatedCurrent = currVal + delta * mIndex;
            if (newline.Length == 0)
                newline = "G0";
            newline = newline + " " + letter + compensatedCurrent.ToString(Gcode.regex, Gcode.cult);
        }
        double compensatedTarget = targetValue + delta * mIndex;
        line = line.Remove(startIndex) + letter + compensatedTarget.ToString(Gcode.regex, Gcode.cult) + line.Substring(endIndex);
        return targetValue;
    }

    private bool DeltaNeedsReset(double current, double given, int index, ref double delta)
    {
        int num = 0;
        if (current < given)
            num = 1;
        else if (current > given)
            num = -1;
        else
            return true;
        // If the direction changed and the move plus earlier absorbed moves stays within
        // tolerance, the move is absorbed and the sign kept. Otherwise the sum clears and the
        // caller flips the sign.
        if (num != index)
        {
            if (Math.Abs(current - given + delta) <= this.eLen)
            {
                delta += current - given;
                return true;
            }
            delta = 0.0;
            return false;
        }
        return true;
    }
}
