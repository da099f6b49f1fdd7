/*
 * Marks the cells of a slanted grid that the edges of given paths pass through and merges those
 * cells into outline polygons. The grid is formed by two families of evenly spaced parallel lines,
 * each with its own rotation and spacing set in the constructor. TraceLoops splits every path into
 * segments; AddToOutput finds the start cell with SelectTriangle, then steps into neighbouring
 * cells across the sides ahead of the segment, using the Convert methods and step vectors measured
 * once in the constructor. All gathered cells are finally unioned by the polygon clipper.
 */
using LegacyClipping;
using ClipKind;
using PolyKind;
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Classic.Configuration;
using IntPoint = LongGeometry.LongPair;
using ChainJoinMode = FillKind.ClipFillType;

namespace InfillPlanning
{
    public class RotatedGridPlanner
    {
        /// <summary>
        /// Gap between the constants c of neighbouring lines y + slopeX·x = c; it may be negative.
        /// </summary>
        private double incrementsX;

        private double slopeX;

        private double incrementsY;

        private double slopeY;

        /// <summary>
        /// Edge vectors of one cell; neighbours are built by adding them, so every traced cell has
        /// the same shape up to rounding. The vertical pair stores its Y part negated.
        /// </summary>
        private readonly long verticalStepX;

        private readonly long verticalStepY;

        private readonly long horizontalStepX;
        
        private readonly long horizontalStepY;

        public RotatedGridPlanner(float rotX, float incX, float rotY, float incY)
        {
            double angle = (90 + rotX) * Math.PI / 180;
            // With rotX = 45 and incX = 0.2 the angle is 135°, slopeX is −1 and incrementsX is
            // (2,000,000 + MARGIN) / −0.7071; lines y − x = c that far apart in c lie 2,000,000 +
            // MARGIN apart, since perpendicular distance is |Δc|·|cos(angle)|.
            incrementsX = (incX * 10000000f + Configuration.MARGIN) / Math.Cos(angle);
            slopeX = Math.Tan(angle);

            angle = (90 + rotY) * Math.PI / 180;
            incrementsY = (incY * 10000000f + Configuration.MARGIN) / Math.Cos(angle);
            slopeY = Math.Tan(angle);


            // Any cell serves because the lines are evenly spaced; corner 1 to 0 runs along a
            // Y-family line and corner 2 to 1 along an X-family line.
            IntPoint[] triangleCells = SelectTriangle(new IntPoint(10000000L, 10000000L));

            verticalStepX = triangleCells[1].X - triangleCells[2].X;
            verticalStepY = triangleCells[2].Y - triangleCells[1].Y;
            horizontalStepX = triangleCells[0].X - triangleCells[1].X;
            horizontalStepY = triangleCells[0].Y - triangleCells[1].Y;
        }

        public List<List<IntPoint>> TraceLoops(List<List<IntPoint>> polygons)
        {
            var output = new List<List<IntPoint>>();
            var lines = new LinkedList<List<IntPoint>>();

            foreach (List<IntPoint> figure in polygons)
            {
                for (int figurePointIndex = 1; figurePointIndex < figure.Count; figurePointIndex++)
                {
                    var line = new PathSegment(figure[figurePointIndex - 1], figure[figurePointIndex]);

                    // Tracing from the lower-X end makes a segment and its reverse start in the
                    // same cell.
                    if (line.StartPoint.X > line.EndPoint.X)
                        line.SwapPoints();

                    AddToOutput(line, ref lines);
                }
            }

            var clipper = new PolygonClipper(0);
            foreach (List<IntPoint> triangle in lines)
                clipper.AddPath(triangle, PolyType.Clip, true);

            // NonZero keeps a cell added more than once filled, where even-odd would cancel the
            // pair.
            clipper.Execute(ClipOperation.Union, output, ChainJoinMode.NonZero, ChainJoinMode.NonZero);

            return output;
        }



        /// <summary>
        /// Appends the cell holding the start point, then each cell the segment enters, until it
        /// reaches neither side ahead.
        /// </summary>
        private void AddToOutput(PathSegment line, ref LinkedList<List<IntPoint>> solution)
        {
            List<IntPoint> selectedTriangle = SelectTriangle(line.StartPoint).ToList();
            List<IntPoint> selectedTriangleNext = SelectTriangle(line.EndPoint).ToList();

            solution.AddLast(selectedTriangle);

            // Equal first corners mean both ends lie in one cell, so nothing more is added.
            if (selectedTriangleNext[0] == selectedTriangle[0])
                return;

            List<IntPoint> triangle1 = selectedTriangle;

            // A straight segment moves one way across each family of lines, so it leaves a cell
            // only through one of the two sides ahead of it, and through the one it meets first:
            // near their shared corner the intersection test can report the other one too. The
            // sides behind are never tested, so no cell is entered twice.
            long dx = line.EndPoint.X - line.StartPoint.X, dy = line.EndPoint.Y - line.StartPoint.Y;
            // A positive change in a family's value over its gap moves toward the ceiling line (y1
            // or x1), whose corners form sides 10 and 30; otherwise, including a segment parallel
            // to that family, sides 23 and 12 are chosen.
            int[] sidesToCheck = { (dy + slopeY * dx) / incrementsY > 0 ? 10 : 23, (dy + slopeX * dx) / incrementsX > 0 ? 30 : 12 };
            bool crossed;
            do
            {
                int exit = 0;
                double exitDistance = double.MaxValue;
                foreach (int side in sidesToCheck)
                {
                    // Side 10 joins corners 1 and 0, side 23 corners 2 and 3, and so on.
                    var hit = PathSegment.TryToGetIntersectPoint(line.StartPoint, line.EndPoint, triangle1[side / 10], triangle1[side % 10]);
                    // Manhattan distance from the start is enough to order points along one
                    // straight segment.
                    double distance = hit.HasValue ? Math.Abs(hit.Value.X - line.StartPoint.X) + Math.Abs(hit.Value.Y - line.StartPoint.Y) : double.MaxValue;
                    if (distance < exitDistance)
                    {
                        exit = side;
                        exitDistance = distance;
                    }
                }

                // No hit on either side ahead means the end point lies in the current cell.
                crossed = exit != 0;
                if (crossed)
                {
                    triangle1 = ConvertToNextTriangle(triangle1, exit);
                    solution.AddLast(triangle1);
                }
            } while (crossed);
        }


        /// <summary>
        /// Brackets the point between the nearest lines of each family and returns their four
        /// crossings: corner 0 is y1 with x1, 1 is y1 with x2, 2 is y2 with x2, 3 is y2 with x1. A
        /// point exactly on a line makes ceiling equal floor, so paired corners coincide.
        /// </summary>
        private IntPoint[] SelectTriangle(IntPoint point)
        {
            double a = point.Y + slopeY * point.X;
            double y1 = Math.Ceiling(a / incrementsY) * incrementsY;
            double y2 = Math.Floor(a / incrementsY) * incrementsY;

            double b = point.Y + slopeX * point.X;
            double x1 = Math.Ceiling(b / incrementsX) * incrementsX;
            double x2 = Math.Floor(b / incrementsX) * incrementsX;

            IntPoint[] triangleCells = new IntPoint[4];

            // Solving y + slopeY·x = cy with y + slopeX·x = cx gives x = (cy − cx)/div and y =
            // (slopeY·cx − slopeX·cy)/div, rounded to integers.
            var div = slopeY - slopeX;
            var xx = Math.Round((y1 - x1) / div);
            var yy = Math.Round((slopeY * x1 - slopeX * y1) / div);
            triangleCells[0] = new IntPoint(xx, yy);

            xx = Math.Round((y1 - x2) / div);
            yy = Math.Round((slopeY * x2 - slopeX * y1) / div);
            triangleCells[1] = new IntPoint(xx, yy);

            xx = Math.Round((y2 - x2) / div);
            yy = Math.Round((slopeY * x2 - slopeX * y2) / div);
            triangleCells[2] = new IntPoint(xx, yy);

            xx = Math.Round((y2 - x1) / div);
            yy = Math.Round((slopeY * x1 - slopeX * y2) / div);
            triangleCells[3] = new IntPoint(xx, yy);

            return triangleCells;
        }

        /// <summary>
        /// The new cell keeps SelectTriangle's corner order, so side codes stay valid after each
        /// step.
        /// </summary>
        private List<IntPoint> ConvertToNextTriangle(List<IntPoint> current, int sideNumber)
        {
            switch (sideNumber)
            {
                case 10:
                    return ConvertToSouthTriangle(current);
                case 12:
                    return ConvertToWestTriangle(current);
                case 23:
                    return ConvertToNorthTriangle(current);
                case 30:
                    return ConvertToEastTriangle(current);
                default:
                    throw new Exception();
            }
        }

        private List<IntPoint> ConvertToEastTriangle(List<IntPoint> current)
        {
            List<IntPoint> output = new List<IntPoint>();

            output.Add(new IntPoint(current[0].X + horizontalStepX, current[0].Y + horizontalStepY));
            output.Add(new IntPoint(current[0].X, current[0].Y));
            output.Add(new IntPoint(current[3].X, current[3].Y));
            output.Add(new IntPoint(current[3].X + horizontalStepX, current[3].Y + horizontalStepY));

            return output;
        }

        private List<IntPoint> ConvertToNorthTriangle(List<IntPoint> current)
        {
            List<IntPoint> output = new List<IntPoint>();

            // Old corners 3 and 2 become corners 0 and 1; the other two lie one step past the y2
            // line, at c − (c1 − c2).
            output.Add(new IntPoint(current[3].X, current[3].Y));
            output.Add(new IntPoint(current[2].X, current[2].Y));
            output.Add(new IntPoint(current[2].X - verticalStepX, current[2].Y + verticalStepY));
            output.Add(new IntPoint(current[3].X - verticalStepX, current[3].Y + verticalStepY));

            return output;
        }

        private List<IntPoint> ConvertToWestTriangle(List<IntPoint> current)
        {
            List<IntPoint> output = new List<IntPoint>();

            output.Add(new IntPoint(current[1].X, current[1].Y));
            output.Add(new IntPoint(current[1].X - horizontalStepX, current[1].Y - horizontalStepY));
            output.Add(new IntPoint(current[2].X - horizontalStepX, current[2].Y - horizontalStepY));
            output.Add(new IntPoint(current[2].X, current[2].Y));

            return output;
        }

        private List<IntPoint> ConvertToSouthTriangle(List<IntPoint> current)
        {
            List<IntPoint> output = new List<IntPoint>();

            output.Add(new IntPoint(current[0].X + verticalStepX, current[0].Y - verticalStepY));
            output.Add(new IntPoint(current[1].X + verticalStepX, current[1].Y - verticalStepY));
            output.Add(new IntPoint(current[1].X, current[1].Y));
            output.Add(new IntPoint(current[0].X, current[0].Y));

            return output;
        }
    }
}
