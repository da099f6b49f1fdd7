/*
 * Builds, for each input layer, one layer that holds copies of its contours shifted by every
 * computed move vector, and handles all layers in parallel. Contours of the same kind from all
 * copies are merged into one group. The platform group is rebuilt together with the printer's
 * build area, and each finished layer computes its coverage against the platform area. Progress
 * listeners are kept in one delegate field that is updated without locks.
 */
using ItemKind;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FootprintBounds;
using Clipping;
using Jobs.Cancellation;
using LayerSerialization;
using Layers;
using Layout;
using LongGeometry;
using PolygonSets;
using Printing.Models;
using Melvidor.Data;

namespace ParallelSlicing;

public class LayerSlicer : LayoutCalculatorBase, IJobCancellation
{
    private Action<object, int> progressChanged;

    public override void AddProgressListener(Action<object, int> listener)
    {
        // Lock-free add: the combined delegate is published only if the field still holds the
        // value that was read, and the loop retries with the newer value if another thread changed
        // it.
        Action<object, int> seen = progressChanged;
        Action<object, int> before;
        do
        {
            before = seen;
            Action<object, int> updated = (Action<object, int>)Delegate.Combine(before, listener);
            seen = Interlocked.CompareExchange(ref progressChanged, updated, before);
        }
        while (seen != before);
    }

    public override void RemoveProgressListener(Action<object, int> listener)
    {
        // This is the same retry loop with Delegate.Remove, and removing a listener that was never
        // added leaves the field unchanged.
        Action<object, int> seen = progressChanged;
        Action<object, int> before;
        do
        {
            before = seen;
            Action<object, int> updated = (Action<object, int>)Delegate.Remove(before, listener);
            seen = Interlocked.CompareExchange(ref progressChanged, updated, before);
        }
        while (seen != before);
    }

    public double Scale()
    {
        return 1d;
    }

    public LayerSlicer(PrinterBase printer, LayerRecord[] objects)
    {
        Printer = printer;
        Objects = objects;
        Grid = new BoundingBox(objects);
    }

    public object GenerateShiftedLayers(double value, int copyCount, out Point3[] moveVectors, bool processAllLayers = false, bool slice = false)
    {
        List<Point3> moveVector = CalculateVectors(value, copyCount, out var boundingBox);

        PolygonSet platform = new PolygonSet(0) { Printer.CreateDualBuildArea(null, true) };
        // Both axes are scaled by 1e7, the same factor used for the move vectors, so the area is
        // in the contours' integer units; for example, 0.2 by 0.3 gives 2e6 * 3e6 = 6e12.
        double platformSize = Printer.BuildPlatform().X * 1e7 * Printer.BuildPlatform().Y * 1e7;

        LayerRecord[] result = new LayerRecord[Objects.Length];
        // Each iteration reads only Objects[i] and writes only result[i], so no locking is needed
        // and the output order matches the input order.
        Parallel.For(0, Objects.Length, i =>
        {
            LayerRecord source = Objects[i];
            LayerRecord tempTask = new LayerRecord(Objects[i].Index, Objects[i].Height, null, null, Objects[i].LayerThickness,
                Objects[i].Revision, 0f);

            List<ContourLayer> tempList = new List<ContourLayer>();

            for (int j = 0; j < copyCount; j++)
            {
                foreach (ContourLayer p in source.Contours)
                {
                    LongPair move = new LongPair(moveVector[j].X * 1e7, moveVector[j].Y * 1e7);
                    ContourLayer newPolygons = new ContourLayer(p.Type(), PolygonGeometry.PolygonExtensions.Move(p, move));
                    // The first copy of a kind becomes the entry and later copies are appended to
                    // it, so each kind appears once per layer.
                    ContourLayer found = tempList.FirstOrDefault(t => t.Type() == newPolygons.Type());
                    if (found == null)
                    {
                        tempList.Add(newPolygons);
                    }
                    else
                    {
                        found.AddRange(newPolygons);
                    }
                }
            }

            //Blokowanie platform
            ContourLayer platform3 = tempList.FirstOrDefault(tp => tp.Type() == ContourKind.Platform);
            if (platform3 != null)
            {
                PolygonSet temp = new PolygonSet(0);
                PathBuilder builder = new PathBuilder();
                builder.AddPaths(platform3);
                builder.Execute(Clipper2Lib.ClipType.Difference, temp, Clipper2Lib.FillRule.NonZero);
                // The platform contours, after the Difference pass, are united with the build
                // area.
                temp = Geometry.Polygons.PolygonExtensions.Union(temp, platform, Clipper2Lib.FillRule.NonZero);

                tempList.Remove(platform3);
                tempList.Add(new ContourLayer(ContourKind.Platform, temp));
            }

            tempTask.Contours = tempList;

            tempTask.ComputeCoverage(platformSize);
            result[i] = tempTask;
        });
        // The vectors are returned unscaled, with Z set to zero.
        moveVectors = moveVector.Select(m => new Point3(m.X, m.Y, 0d)).ToArray();
        return result;
    }
}
