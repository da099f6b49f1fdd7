/*
 * Stores a path built from extrusion segments as three parallel lists: each input's segment, its
 * region, and the points produced by the path converter. Entry i of the segment and region lists
 * belongs to the span from point i to point i+1. Reverse flips all three lists in place, and
 * ToExtrusionSegments rebuilds segments from consecutive point pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SliceRegions;
using Melvidor.Data;

namespace ExtrusionPathModel
{
    public partial class ExtrusionPath
    {
        public double GetWeight()
        {
            return weight;
        }
        public void SetWeight(double newWeight)
        {
            weight = newWeight;
        }
        public Point3 StartPoint
        {
            // First and Last throw if the point list is empty.
            get => GetPoints().First();
        }
        public Point3 GetEndPoint()
        {
            return GetPoints().Last();
        }
        public List<Point3> GetPoints()
        {
            return pathPoints;
        }
        public void SetPoints(List<Point3> points)
        {
            pathPoints = points;
        }
        public List<SliceRegion> GetRegions()
        {
            return segmentRegions;
        }
        public void SetRegions(List<SliceRegion> regions)
        {
            segmentRegions = regions;
        }
        public List<Segment> GetSegments()
        {
            return segmentList;
        }
        public void SetSegments(List<Segment> segments)
        {
            segmentList = segments;
        }
        public Segment GetFirstSegment()
        {
            return firstSegment;
        }
        public void SetFirstSegment(Segment segment)
        {
            firstSegment = segment;
        }
        private double weight;
        private Segment firstSegment;
        public ExtrusionPath(List<ExtrusionSegment> segments)
        {
            SetSegments(segments.Select(s => s.GetSegment()).ToList());
            // First throws on an empty input, so a path needs at least one segment.
            SetFirstSegment(GetSegments().First());
            SetRegions(segments.Select(s => s.GetRegion()).ToList());
            SetPoints(JZUjoIlJ69gDJf8D4Nc.PathConverter.ToPoints(segments).ToList());
        }
        public double GetSquaredLength()
        {
            // Adds Distance2Squared for each consecutive pair of points; with fewer than two
            // points the result stays 0.0.
            double num = 0.0;
            for (int i = 0; i < GetPoints().Count - 1; i++)
            {
                num += GetPoints()[i].Distance2Squared(GetPoints()[i + 1]);
            }

            return num;
        }
        public void Reverse()
        {
            // List.Reverse works in place on the stored lists, so index i stays aligned across all
            // three.
            GetPoints().Reverse();
            GetSegments().Reverse();
            GetRegions().Reverse();
        }
        public List<ExtrusionSegment> ToExtrusionSegments()
        {
            // Take drops the last point, so each remaining point i starts a segment ending at
            // point i+1; three points yield two segments.
            return GetPoints().Take(GetPoints().Count - 1)
                    .Select((s, i) => CreateSegment(s, i)).ToList();
        }

        private ExtrusionSegment CreateSegment(Point3 start, int index)
        {
            ExtrusionSegment extrusionSegment = new ExtrusionSegment(start, GetPoints()[index + 1], GetRegions()[index]);
            extrusionSegment.SetSegment(GetSegments()[index]);
            return extrusionSegment;
        }
    }
}
