using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;
using LayerPlanning;
using App.Geometry;
using PathFeatureType = Printing.PathTypes.PathFeatureType;

namespace Slicing.Layers
{
    /// <summary>
    /// Holds the layer planners of one slice in list order and applies passes over them: extending
    /// path ends, adjusting Z and thickness near the start of the model, pause flags and pause
    /// command insertion, and overall bounds.
    /// </summary>
    public class LayerList
    {
        #region Constructors
        public LayerList()
        {
            this.SetLayers(new List<LayerPlanner>());
        }
        #endregion

        #region Privates
        /// <summary>
        /// List position and layer index differ: the first layer's index is the offset, as used by
        /// GetNegativeFirstLayerNumber.
        /// </summary>
        private List<LayerPlanner> layers;
        #endregion

        #region Publics
        public List<LayerPlanner> GetLayers()
        {
            return this.layers;
        }

        public void SetLayers(List<LayerPlanner> value)
        {
            this.layers = value;
        }

        public int GetLayerCount()
        {
            return this.GetLayers().Count;
        }

        /// <summary>
        /// Adds the layer count to the first layer's index; with a first index of -2 and 10 layers
        /// it returns 8. First() throws InvalidOperationException on an empty list.
        /// </summary>
        public int GetTopLayerNumber()
        {
            return this.GetLayerCount() + this.GetLayers().First().GetLayerIndex();
        }

        /// <summary>
        /// Negates the first layer's index so that adding it to a layer index gives a list
        /// position. With a first index of -3 it returns 3, and index 0 maps to position 3. This
        /// mapping holds only while indices rise by one per list entry.
        /// </summary>
        public int GetNegativeFirstLayerNumber()
        {
            return -(this.GetLayers().First().GetLayerIndex());
        }

        public List<int> GetPausedLayerNumbers()
        {
            return GetLayers().Where(l => l.Pause == true).Select(l => l.GetLayerIndex()).ToList();
        }
        #endregion

        #region Functions
        public LayerPlanner AddLayer()
        {
            LayerPlanner newLayer = new LayerPlanner();

            GetLayers().Add(newLayer);

            return newLayer;
        }

        /// <summary>
        /// For each layer, takes the Infill paths or, if none exist, the Perimeter paths, and
        /// extends each path by 0.25 at both ends along its own direction.
        /// </summary>
        public void ExtendPathEnds()
        {
            foreach (var layer in GetLayers())
            {
                if (layer.GetLayerPaths().Any())
                {
                    LinkedList<LinkedList<Point3>> infill = null;
                    if (layer.GetLayerPaths().TryGetValue(PathFeatureType.Infill, out infill) || layer.GetLayerPaths().TryGetValue(PathFeatureType.Perimeter, out infill))
                    {
                        var node = infill.First;
                        while (node != null)
                        {
                            var first = node.Value.First;
                            // Paths of two points or fewer are left unchanged.
                            if (node.Value.Count <= 2)
                            { node = node.Next; continue; }
                            var next = first.Next;
                            Point3 nextPoint = next.Value;
                            // Skips points that repeat the start, so the direction comes from the
                            // first distinct point. The end uses the point just before it without
                            // this skipping.
                            while (next.Next != null && first.Value == next.Value)
                            {
                                next = next.Next;
                                nextPoint = next.Value;
                            }
                            // Points away from the next point: a path starting at (0,0) heading to
                            // (1,0) gains a new first point at (-0.25,0).
                            Point3 extension = -(nextPoint - first.Value).Normalize() * 0.25;
                            node.Value.AddFirst(first.Value + extension);
                            var last = node.Value.Last;
                            Point3 previousPoint = last.Previous.Value;
                            extension = -(previousPoint - last.Value).Normalize() * 0.25;
                            node.Value.AddLast(last.Value + extension);
                            node = node.Next;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reference layer = first layer with infill.<para/>
        /// Its z value becomes the average z value of the last contour layer and the layer above layer 0; all its points and the brim path 0 get that z value.
        /// </summary>
        public void SmoothLayerZ(Dictionary<int, List<Point3>> brimPath)
        {
            // Reference layer: the first layer with any of the three infill types. layerMinus1:
            // the last layer with a contour.
            LayerPlanner referenceLayer = GetLayers().FirstOrDefault(l => l.GetLayerPaths().ContainsKey(PathFeatureType.Infill) || l.GetLayerPaths().ContainsKey(PathFeatureType.InfillAscend) || l.GetLayerPaths().ContainsKey(PathFeatureType.InfillDiagonal));
            LayerPlanner layerMinus1 = GetLayers().LastOrDefault(l => l.GetLayerPaths().ContainsKey(PathFeatureType.Contour));

            if (referenceLayer == null || layerMinus1 == null)
                return;
            // Position GetNegativeFirstLayerNumber()+1 holds layer index 1. The method stops if
            // the list does not reach that position.
            if (this.GetLayers().Count <= (this.GetNegativeFirstLayerNumber() + 1))
                return;

            double? firstLayerZ = this.GetLayers()[GetNegativeFirstLayerNumber() + 1]?.CurrentZ;

            if (firstLayerZ == null)
                return;

            foreach (var path in referenceLayer.GetLayerPaths().Values)
            {
                if (referenceLayer.CurrentZ == null)
                    return;

                // Sets the same average on every pass. If layerMinus1 is at 0.2 and layer index 1
                // is at 0.6, the reference layer moves to 0.4.
                referenceLayer.CurrentZ = (layerMinus1.CurrentZ + firstLayerZ) / 2;

                for (var node = path.First; node != null; node = node.Next)
                {
                    for (var subNode = node.Value.First; subNode != null; subNode = subNode.Next)
                    {
                        var p = subNode.Value;
                        // Each point is copied out, given the new Z and written back into its
                        // node.
                        p.Z = referenceLayer.CurrentZ.Value;
                        subNode.Value = p;
                    }
                }
            }

            // Only brim path 0 is flattened to the reference Z. An early return above leaves it
            // untouched.
            brimPath.TryGetValue(0, out List<Point3> path0);
            if (path0 != null)
            {
                for (int i = 0; i < path0.Count; i++)
                {
                    Point3 p = path0[i];
                    p.Z = referenceLayer.CurrentZ.Value;
                    path0[i] = p;
                }
            }
        }

        /// <summary>
        /// Locates the first model layer the same way as SmoothLayerZ and looks up the layers whose
        /// indices are one and two above it by index, not by position. The method does nothing
        /// unless all three exist.
        /// </summary>
        public void NormalizeLayerThickness()
        {
            LayerPlanner firstModelLayer = GetLayers().FirstOrDefault(layer => layer.GetLayerPaths().ContainsKey(PathFeatureType.Infill) || layer.GetLayerPaths().ContainsKey(PathFeatureType.InfillAscend) || layer.GetLayerPaths().ContainsKey(PathFeatureType.InfillDiagonal));

            if (firstModelLayer == null)
                return;

            LayerPlanner firstLayerUnderModel = GetLayers().FirstOrDefault(x => x.GetLayerIndex() == firstModelLayer.GetLayerIndex() + 1);
            LayerPlanner secondLayerUnderModel = GetLayers().FirstOrDefault(x => x.GetLayerIndex() == firstModelLayer.GetLayerIndex() + 2);

            if (firstLayerUnderModel == null || secondLayerUnderModel == null)
                return;

            // Compares the thickness of layer index 0 exactly with 0.09f and 0.10f. For either
            // value, the last contour layer's thickness is halved.
            if (GetLayers()[GetNegativeFirstLayerNumber()].LayerThickness == 0.09f || GetLayers()[GetNegativeFirstLayerNumber()].LayerThickness == 0.10f)
            {
                LayerPlanner lastContourLayer = GetLayers().LastOrDefault(layer => layer.GetLayerPaths().ContainsKey(PathFeatureType.Contour));
                if (lastContourLayer != null)
                    lastContourLayer.LayerThickness /= 2;
            }

            // The assignment runs right to left: the layer two indices above sets the thickness of
            // the layer one above and of the first model layer.
            firstModelLayer.LayerThickness = firstLayerUnderModel.LayerThickness = secondLayerUnderModel.LayerThickness;
        }

        /// <summary>
        /// Clears every pause flag and returns true if at least one was set.
        /// </summary>
        public bool ResumeAllLayers()
        {
            bool removed = false;

            GetLayers().ForEach(layer =>
            {
                if (layer.Pause)
                {
                    layer.Pause = false;
                    removed = true;
                }
            });

            return removed;
        }

        /// <summary>
        /// Returns true only when the flag actually changes. The first layer with a matching index
        /// is used.
        /// </summary>
        public bool ResumeLayer(int layerNumber)
        {
            var layer = GetLayers().Where(l => l.GetLayerIndex() == layerNumber).FirstOrDefault();

            if (layer != null && layer.Pause)
            {
                layer.Pause = false;
                return true;
            }
            return false;
        }

        public bool PauseLayer(int layerNumber)
        {
            var layer = GetLayers().Where(l => l.GetLayerIndex() == layerNumber).FirstOrDefault();

            if (layer != null && layer.Pause == false)
            {
                layer.Pause = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes existing pause commands first, so repeated calls do not stack pauses.
        /// </summary>
        public void InsertPauseCommands(ref CommandContext gcodeCommand)
        {
            gcodeCommand.GetCommands().RemoveAll(c => c is PauseCommand);

            bool firstLayerPause = false;

            for (var i = 0; i < gcodeCommand.GetCommands().Count; i++)
            {
                if (gcodeCommand.GetCommands()[i] is LayerCommand c)
                {
                    // Converts the command's layer number to a list position using the first-layer
                    // offset.
                    int layerNumber = c.GetLayerNumber() + this.GetNegativeFirstLayerNumber();

                    if (GetLayers()[layerNumber].Pause)
                    {
                        // Several commands can carry layer number 0. Only the first of them
                        // receives a pause.
                        if (c.GetLayerNumber() == 0)
                        {
                            if (!firstLayerPause) firstLayerPause = true;
                            else
                                continue;
                        }
                        // Inserts the pause directly after the layer command. The Z is truncated
                        // to an int, so 2.7 becomes 2, and a missing Z becomes 0.
                        gcodeCommand.GetCommands().Insert(i + 1, new PauseCommand(c.GetLayerNumber(), (int)GetLayers()[layerNumber].CurrentZ.GetValueOrDefault()));
                        // Steps past the inserted pause so the loop does not examine it.
                        ++i;
                    }
                }
            }
        }

        /// <summary>
        /// Collects every point of every path in every layer and feature type, then passes them all
        /// to Point3.GetMinMax.
        /// </summary>
        public BoundingBox GetPathBounds()
        {
            List<Point3> points = new List<Point3>();

            foreach (var layer in GetLayers())
            {
                points.AddRange(layer.GetLayerPaths().SelectMany(path => path.Value).SelectMany(l => l));
            }

            return Point3.GetMinMax(points);
        }
        #endregion
    }
}
