/*
 * A frame snapshot grouping points, offset and length arrays, rings, holes, flags, orders, a pose
 * and calibration settings.
 */
using System;
using System.Collections.Generic;

namespace Snapshots
{
    public class Frame
    {
        public int Id;

        public List<Nesting.Parts.Polygon2> Points;

        public int[] Offsets;

        public int[] Lengths;

        public List<List<Nesting.Parts.Polygon2>> Rings;

        public Transforms.Transform2 Pose;

        public Calibration.CalibrationSettings Calibration;

        public int[] Flags;

        public int[] Orders;

        public List<List<Nesting.Parts.Polygon2>> Holes;

        /// <summary>
        /// Creates nothing, so every list, array and reference stays null until a caller assigns
        /// it.
        /// </summary>
        public Frame()
        {
        }
    }
}
