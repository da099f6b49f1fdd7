/*
 * Builds infill toolpaths as lists of strokes, each stroke a list of LongPair points, by stepping
 * a point across the area between the inherited StartPoint and EndPoint corners. The constructor
 * scales IV_InfillIncrement into lineSpacing. Both generators derive three step vectors of that
 * length from fixed angles and add or subtract them in set orders, so consecutive segments bend
 * into zigzag rows. A row ends when the point crosses a corner bound, and a sideways shift then
 * starts the next row in the opposite direction.
 */
using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Classic.Configuration;


namespace Printing.InfillPatterns
{
  public class HexagonInfillPattern : ExtruderSettings
  {
    public HexagonInfillPattern(Configuration configuration)
    {
      // For IV_InfillIncrement = 1 this gives about 5,882,353 (10,000,000 / 1.7); every step
      // vector in both generators has this length.
      this.lineSpacing = 10000000f * configuration.IV_InfillIncrement / 1.7;
    }

    /// <summary>
    /// Walks from the corner EndPoint toward the corner StartPoint, alternating forward and
    /// backward strokes. If the step length is zero or the corners leave no room, the loop
    /// condition may never become false.
    /// </summary>
    public override List<List<LongPair>> GenerateZigZagPaths()
    {
      List<List<LongPair>> strokes = new List<List<LongPair>>();
      // X takes Sin and Y takes Cos, so the angles are measured from the +Y axis; for lineSpacing
      // s = 1,000,000, stepA ≈ (-258,819, 965,926), stepB ≈ (-965,926, 258,819) and stepC ≈
      // (-707,107, -707,107).
      LongPair stepA = new LongPair(this.lineSpacing * Math.Sin(-0.2617993877991494), this.lineSpacing * Math.Cos(-0.2617993877991494));
      LongPair stepB = new LongPair(this.lineSpacing * Math.Sin(-1.3089969389957472), this.lineSpacing * Math.Cos(-1.3089969389957472));
      LongPair stepC = new LongPair(this.lineSpacing * Math.Sin(-2.356194490192345), this.lineSpacing * Math.Cos(-2.356194490192345));
      LongPair current = new LongPair(this.EndPoint.X, this.EndPoint.Y);
      bool isBackward = false;
      List<LongPair> stroke = new List<LongPair>();
      do
      {
        if (isBackward)
        {
          // Backward pair -stepB then -stepA, net about (+1.225s, -1.225s), runs along the same
          // diagonal as the forward pair but in the opposite direction.
          current = new LongPair(current.X - stepB.X, current.Y - stepB.Y);
          stroke.Add(current);
          current = new LongPair(current.X - stepA.X, current.Y - stepA.Y);
          stroke.Add(current);
          bool backwardStrokeEnds = current.Y < this.EndPoint.Y || current.X > this.StartPoint.X;
          // At the end of the row three more steps (B, A, B) are recorded, then the point moves by
          // -stepC, about (+0.707s, +0.707s), to the next row without recording that move.
          if (backwardStrokeEnds)
          {
            current = new LongPair(current.X - stepB.X, current.Y - stepB.Y);
            stroke.Add(current);
            current = new LongPair(current.X - stepA.X, current.Y - stepA.Y);
            stroke.Add(current);
            current = new LongPair(current.X - stepB.X, current.Y - stepB.Y);
            stroke.Add(current);
            current = new LongPair(current.X - stepC.X, current.Y - stepC.Y);
            strokes.Add(stroke);
            isBackward = false;
            stroke = new List<LongPair>();
          }
        }
        else
        {
          // Forward pair +stepA then +stepB, net about (-1.225s, +1.225s); the two segments lie 15
          // and 75 degrees from the Y axis, which gives the row its zigzag.
          current = new LongPair(current.X + stepA.X, current.Y + stepA.Y);
          stroke.Add(current);
          current = new LongPair(current.X + stepB.X, current.Y + stepB.Y);
          stroke.Add(current);
          bool forwardStrokeEnds = current.X < this.EndPoint.X || current.Y > this.StartPoint.Y;
          if (forwardStrokeEnds)
          {
            // The row turns here: steps A, B and A are recorded, and unlike in the backward branch
            // the -stepC shift to the next row is recorded too, so the stroke ends on the new row.
            isBackward = true;
            current = new LongPair(current.X + stepA.X, current.Y + stepA.Y);
            stroke.Add(current);
            current = new LongPair(current.X + stepB.X, current.Y + stepB.Y);
            stroke.Add(current);
            current = new LongPair(current.X + stepA.X, current.Y + stepA.Y);
            stroke.Add(current);
            current = new LongPair(current.X - stepC.X, current.Y - stepC.Y);
            stroke.Add(current);
            strokes.Add(stroke);
            stroke = new List<LongPair>();
          }
        }
      }
      while (current.X < this.StartPoint.X || current.Y < this.StartPoint.Y);
      return strokes;
    }

    public override List<List<LongPair>> GenerateDiamondPaths()
    {
      LongPair stepA = new LongPair(this.lineSpacing * Math.Sin(-0.2617993877991494), this.lineSpacing * Math.Cos(-0.2617993877991494));
      LongPair stepB = new LongPair(this.lineSpacing * Math.Sin(-1.3089969389957472), this.lineSpacing * Math.Cos(-1.3089969389957472));
      LongPair stepC = new LongPair(this.lineSpacing * Math.Sin(-2.356194490192345), this.lineSpacing * Math.Cos(-2.356194490192345));
      // This walk starts at EndPoint minus stepB, not at EndPoint itself as the zigzag walk does.
      LongPair current = new LongPair(this.EndPoint.X - stepB.X, this.EndPoint.Y - stepB.Y);
      bool isForward = false;
      List<LongPair> preWalk = new List<LongPair>();
      // Repeats -stepA, -stepB (net about +1.225s, -1.225s) until Y is at most StartPoint.Y and X
      // is at least EndPoint.X; every point is recorded, but only the last is read again, as the
      // start of the second sweep.
      do
      {
        current = new LongPair(current.X - stepA.X, current.Y - stepA.Y);
        preWalk.Add(current);
        current = new LongPair(current.X - stepB.X, current.Y - stepB.Y);
        preWalk.Add(current);
      }
      while (current.Y > this.StartPoint.Y || current.X < this.EndPoint.X);
      List<List<LongPair>> firstSweepStrokes = new List<List<LongPair>>();
      List<LongPair> stroke = new List<LongPair>();
      // The first sweep continues from where the pre-walk stopped and begins in the backward
      // branch, since isForward is false.
      do
      {
        if (isForward)
        {
          // Forward pair +stepB, +stepC, net about (-1.673s, -0.448s); the backward pair below
          // moves by the same amount in the opposite direction.
          current = new LongPair(current.X + stepB.X, current.Y + stepB.Y);
          stroke.Add(current);
          current = new LongPair(current.X + stepC.X, current.Y + stepC.Y);
          stroke.Add(current);
          bool forwardStrokeEnds = current.X < this.EndPoint.X;
          if (forwardStrokeEnds)
          {
            isForward = false;
            current = new LongPair(current.X + stepB.X, current.Y + stepB.Y);
            stroke.Add(current);
            current = new LongPair(current.X + stepC.X, current.Y + stepC.Y);
            stroke.Add(current);
            current = new LongPair(current.X + stepB.X, current.Y + stepB.Y);
            stroke.Add(current);
            // The row change is +stepA, about (-0.259s, +0.966s), and it is not recorded; the end
            // of the backward branch shifts the same way.
            current = new LongPair(current.X + stepA.X, current.Y + stepA.Y);
            firstSweepStrokes.Add(stroke);
            stroke = new List<LongPair>();
          }
        }
        else
        {
          current = new LongPair(current.X - stepC.X, current.Y - stepC.Y);
          stroke.Add(current);
          current = new LongPair(current.X - stepB.X, current.Y - stepB.Y);
          stroke.Add(current);
          bool backwardStrokeEnds = current.Y > this.StartPoint.Y || current.X > this.StartPoint.X;
          if (backwardStrokeEnds)
          {
            isForward = true;
            current = new LongPair(current.X - stepC.X, current.Y - stepC.Y);
            stroke.Add(current);
            current = new LongPair(current.X - stepB.X, current.Y - stepB.Y);
            stroke.Add(current);
            current = new LongPair(current.X - stepC.X, current.Y - stepC.Y);
            stroke.Add(current);
            current = new LongPair(current.X + stepA.X, current.Y + stepA.Y);
            firstSweepStrokes.Add(stroke);
            stroke = new List<LongPair>();
          }
        }
      }
      while (current.X > this.EndPoint.X || current.Y < this.StartPoint.Y);
      List<List<LongPair>> secondSweepStrokes = new List<List<LongPair>>();
      // The second sweep restarts from the end of the pre-walk and offsets by -stepA, so it covers
      // the other side of the start. Like the first sweep it starts with the flag false and a new
      // stroke, so no stroke of the first sweep is joined to it.
      current = preWalk.Last();
      current = new LongPair(current.X - stepA.X, current.Y - stepA.Y);
      isForward = false;
      stroke = new List<LongPair>();
      do
      {
        if (isForward)
        {
          current = new LongPair(current.X + stepC.X, current.Y + stepC.Y);
          stroke.Add(current);
          current = new LongPair(current.X + stepB.X, current.Y + stepB.Y);
          stroke.Add(current);
          bool forwardStrokeEnds = current.Y < this.EndPoint.Y;
          if (forwardStrokeEnds)
          {
            isForward = false;
            current = new LongPair(current.X + stepC.X, current.Y + stepC.Y);
            stroke.Add(current);
            current = new LongPair(current.X + stepB.X, current.Y + stepB.Y);
            stroke.Add(current);
            current = new LongPair(current.X + stepC.X, current.Y + stepC.Y);
            stroke.Add(current);
            // Row changes in the second sweep move by -stepA, the opposite of the first sweep's
            // +stepA, and this shift is recorded as the last point of the stroke.
            current = new LongPair(current.X - stepA.X, current.Y - stepA.Y);
            stroke.Add(current);
            secondSweepStrokes.Add(stroke);
            stroke = new List<LongPair>();
          }
        }
        else
        {
          // The backward pair -stepB, -stepC has the same net move as the first sweep's -stepC,
          // -stepB, but its middle point differs.
          current = new LongPair(current.X - stepB.X, current.Y - stepB.Y);
          stroke.Add(current);
          current = new LongPair(current.X - stepC.X, current.Y - stepC.Y);
          stroke.Add(current);
          bool backwardStrokeEnds = current.X > this.StartPoint.X;
          if (backwardStrokeEnds)
          {
            isForward = true;
            current = new LongPair(current.X - stepB.X, current.Y - stepB.Y);
            stroke.Add(current);
            current = new LongPair(current.X - stepC.X, current.Y - stepC.Y);
            stroke.Add(current);
            current = new LongPair(current.X - stepB.X, current.Y - stepB.Y);
            stroke.Add(current);
            current = new LongPair(current.X - stepA.X, current.Y - stepA.Y);
            stroke.Add(current);
            secondSweepStrokes.Add(stroke);
            stroke = new List<LongPair>();
          }
        }
      }
      while (current.Y > this.EndPoint.Y || current.X < this.StartPoint.X);
      List<List<LongPair>> strokes = new List<List<LongPair>>();
      // Strokes from the second sweep come first, then those from the first; a stroke unfinished
      // when either loop exits is dropped.
      strokes.AddRange(secondSweepStrokes);
      strokes.AddRange(firstSweepStrokes);
      return strokes;
    }
  }
}
