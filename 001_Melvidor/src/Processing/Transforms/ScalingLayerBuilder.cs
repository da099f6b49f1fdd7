/*
 * Turns line records into point paths. First it sets the scale from the path set's version. Then
 * it walks the records, and a kind-0 record whose command differs from one skipped command closes
 * the current shape and starts a new one. Each closed shape with more than one point is merged
 * into the existing paths, or added as the first path.
 */
using System.Collections.Generic;
using App.Configuration.Scaling;
using EmptyGeometry;
using Geometry.Mesh;
using Models.Scalable;
using NodeFactories;
using PathJoiners;
using PointMerging;
using PathStore;
using StringResources;

namespace Processing.Transforms
{
    public class ScalingLayerBuilder : ITransform
    {
        private readonly IScalable scalable;

        private readonly IPointMerger pointMerger;

        public ScalingLayerBuilder()
        {
            scalable = new NodeFactory();
            pointMerger = new PathJoiner();
        }

        public PathSet Apply(List<LineRecord> records, PathSet paths)
        {
            // The scale has to be set before any shape is created in NextShape.
            scalable.Scale = GetScale(paths);

            // EmptyShape gives the records that come before the first command a shape to generate
            // into.
            IScalableModel shape = new EmptyShape();
            foreach (LineRecord record in records)
            {
                shape = NextShape(record, paths, shape);
                // The record that started a new shape is also fed to that shape.
                shape.Generate(record);
            }

            // The last shape is never flushed by NextShape, so it is flushed here.
            FlushShape(paths, shape);

            return paths;
        }

        private IScalableModel NextShape(LineRecord record, PathSet paths, IScalableModel shape)
        {
            string command;
            if (TryGetCommand(record, out command) && command != StringTable.GetMessage(38718))
            {
                FlushShape(paths, shape);
                return scalable.CreateShape(command);
            }

            return shape;
        }

        private void FlushShape(PathSet paths, IScalableModel shape)
        {
            // Shapes with zero or one point are dropped.
            if (shape != null && shape.GetPoints().Count > 1 && paths.Paths.Count > 0)
            {
                paths.Paths = pointMerger.MergePointLayers(paths.Paths, shape.GetPoints());
            }
            else if (shape != null && shape.GetPoints().Count > 1)
            {
                paths.Paths.Add(shape.GetPoints());
            }
        }

        private static bool TryGetCommand(LineRecord record, out string command)
        {
            command = record.Value;
            // command is set even when the kind is not 0, but it is used only when this returns
            // true.
            return record.Kind == 0;
        }

        private static double GetScale(PathSet paths)
        {
            // For example, version 1 gives 25.4 and version 5 gives 10. Version 4 and every
            // unlisted version give 1.
            switch (paths.Version)
            {
                case 1:
                    return 25.4;
                case 4:
                    return 1;
                case 5:
                    return 10;
                default:
                    return 1;
            }
        }
    }
}
