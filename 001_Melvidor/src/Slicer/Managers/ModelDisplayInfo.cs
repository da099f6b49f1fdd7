/*
 * Holds a model's sliced layers as a list of LayerSlice objects, each with a layer index, contour
 * paths grouped by ContourType, a thickness, a Z height and a pause flag. The geometry methods
 * lengthen support or brim paths, lower the layers above index zero by the measured gap between
 * model and supports, and read layer heights back from point Z values. The pause methods set or
 * clear flags by layer index, and MovePauseCommands turns those flags into SizeMessage entries in
 * a print file. Several methods turn a layer index into a list position by adding
 * GetFirstLayerIndex, so they rely on the list being ordered with consecutive indices, and on it
 * being non-empty for First().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;
using Melvidor.PrintFeatures;
using LayerToolpath;
using Printing.Enums;
using Validation.Models;
using Messages.Index;
using Messages.Size;
using Geometry.Bounds;

namespace ModelDisplay;

public class ModelDisplayInfo
{
    /// <summary>
    /// The live list: SetLayers stores the caller's list and GetLayers hands it back, so changes
    /// made through either reference show up here.
    /// </summary>
    private List<LayerSlice> _layers;

    public ModelDisplayInfo()
    {
        _layers = new List<LayerSlice>();
    }
        
    public List<LayerSlice> GetLayers()
    {
        return _layers;
    }

    public void SetLayers(List<LayerSlice> layers)
    {
        _layers = layers;
    }

    /// <summary>
    /// This is a count of layers, not an index, so it includes any negative-index layers.
    /// </summary>
    public int GetLastLayerNumber() => _layers.Count;

    public int GetLastLayerIndex()
    {
        // The first layer's index is zero or negative (raft/interface layers carry negative
        // indices), so adding it turns the count minus one into the index of the last layer; e.g.
        // 50 layers starting at index -3 give 46.
        return GetLastLayerNumber() - 1 + _layers.First().GetLayerIndex();
    }

    public int GetFirstLayerIndex()
    {
        // Negating the first index gives the list position of layer index 0 when indices are
        // consecutive; e.g. a first index of -3 gives 3. First() throws on an empty list.
        return -_layers.First().GetLayerIndex();
    }

    public List<int> GetPausedLayerList()
    {
        // Returns layer indices, not list positions, in list order.
        return _layers.Where(a => a.Pause).Select(a => a.GetLayerIndex()).ToList();
    }
    public LayerSlice AddLayer() 
    {
        LayerSlice layer = new LayerSlice();
        _layers.Add(layer);
        return layer;
    }

    /// <summary>
    /// Function shift lines in brim and support layers to match finished model.
    /// </summary>
    public void CenterSupports()
    {
        foreach (var layer in _layers)
        {
            if (layer.GetLayers().Any())
            {
                LinkedList<LinkedList<Point3>> firstLayer = null;
                    
                if (layer.GetLayers().TryGetValue(ContourType.SupportContour, out firstLayer) || layer.GetLayers().TryGetValue(ContourType.Brim, out firstLayer))
                {
                    LinkedListNode<LinkedList<Point3>> firstLayerSupport = firstLayer.First;
                    // The loop stops once the current path has no successor, so the final path of
                    // each group is never lengthened.
                    while (firstLayerSupport.Next != null)
                    {
                        LinkedListNode<Point3> start = firstLayerSupport.Value.First; // First point from line
                        // Paths with two or fewer points are left unchanged.
                        if (firstLayerSupport.Value.Count <= 2)
                        {
                            firstLayerSupport = firstLayerSupport.Next;
                            continue;
                        }
                            
                        LinkedListNode<Point3> second = start.Next; // Second point from line
                        Point3 secondValue = second.Value;
                        // Skips repeated copies of the start point so the direction comes from a
                        // real segment rather than a zero-length one.
                        while (second.Next != null && start.Value == second.Value)
                        {
                            second = second.Next;
                            secondValue = second.Value;
                        }

                        // Points backwards, away from the rest of the path; e.g. start (0,0) and
                        // second (2,0) give (-0.25,0), so the new first point is (-0.25,0).
                        Point3 vectorStart = -(secondValue - start.Value).Normalize() * 0.25;

                        firstLayerSupport.Value.AddFirst(start.Value + vectorStart);

                        // The end uses the last point and the one before it, with no check for
                        // duplicates, and adds a point 0.25 past the last one.
                        start = firstLayerSupport.Value.Last;
                        secondValue = start.Previous.Value;
                        vectorStart = -(secondValue - start.Value).Normalize() * 0.25;
                        firstLayerSupport.Value.AddLast(start.Value + vectorStart);
                        firstLayerSupport = firstLayerSupport.Next;
                    }
                }
            }
        }
    }
        
    /// <summary>
    /// Measures the vertical gap between the first layer that has a transitional feature and the
    /// layer right after it, minus one support layer thickness. It returns 0 when there is no such
    /// layer, or when the next layer has only raft-like or end-of-range features.
    /// </summary>
    private double CountHeightModelOnSupports(double supportLayerThickness)
    {
        LayerSlice? firstModelLayer = _layers.FirstOrDefault(layer => layer.GetLayers().Any(p => PrintFeatureExtensions.IsTransitional(p.Key)));
        if(firstModelLayer == null) return 0;
        
        // Because the list is ordered by index, this picks the layer directly above the first
        // model layer, despite its variable name.
        LayerSlice? lastSupportLayer = _layers.FirstOrDefault(l => l.GetLayerIndex() > firstModelLayer.GetLayerIndex());
        if (lastSupportLayer == null || lastSupportLayer.GetLayers()
                .Where(p => !PrintFeatureExtensions.IsRaftLike(p.Key) && !PrintFeatureExtensions.IsEndOfRange(p.Key))
                .ToArray().Length == 0)
        {
            return 0;
        }

        double zGroundFirstModelLayer;
        double zGroundLastSupportLayer;
        // If both layers have model contours (brim or first-layer contour below, model contour
        // above), the heights come from those. Otherwise they come from the first feature in each
        // layer that is neither raft-like nor end-of-range. Each Z is taken from the first point
        // of the first path.
        if (firstModelLayer.GetLayers().Any(p => p.Key == ContourType.Brim || p.Key == ContourType.FirstLayerModelContour)
            && lastSupportLayer.GetLayers().Any(p => p.Key == ContourType.ModelContour)) //Modele
        {
            zGroundFirstModelLayer = firstModelLayer.GetLayers().FirstOrDefault(p => p.Key == ContourType.Brim || p.Key == ContourType.FirstLayerModelContour).Value.First.Value.First.Value.Z;
            zGroundLastSupportLayer = (lastSupportLayer.GetLayers().FirstOrDefault(p => p.Key == ContourType.ModelContour)).Value.First.Value.First.Value.Z;
        }
        else //Wsparcia
        {
            zGroundFirstModelLayer = firstModelLayer.GetLayers().FirstOrDefault(p => !PrintFeatureExtensions.IsRaftLike(p.Key) && !PrintFeatureExtensions.IsEndOfRange(p.Key)).Value.First.Value.First.Value.Z;
            zGroundLastSupportLayer = (lastSupportLayer.GetLayers().FirstOrDefault(p => !PrintFeatureExtensions.IsRaftLike(p.Key) && !PrintFeatureExtensions.IsEndOfRange(p.Key))).Value.First.Value.First.Value.Z;
        }

        // For example, Z 0.3 below and 0.8 above with a thickness of 0.2 give 0.8 - 0.2 - 0.3 =
        // 0.3.
        return zGroundLastSupportLayer - supportLayerThickness - zGroundFirstModelLayer;
    }

    /// <summary>
    /// Function lowers the Z value of all layers after the first layer index by the height of the model above its supports.
    /// </summary>
    /// <param name="innerModelByVectors">Vectors for inset layer.</param>
    /// <param name="LayerThickness">Thickness of the support layer.</param>
    public void ShiftLayerByVectors(Dictionary<int, List<Point3>> innerModelByVectors, double LayerThickness)
    {
        double zCorrectionValue = CountHeightModelOnSupports(LayerThickness);
        // Starts at the list position just after layer index 0, so index 0 and all negative-index
        // layers keep their Z.
        for (int i = GetFirstLayerIndex() + 1; i < _layers.Count; i++)
        {
            foreach (var layerPaths in _layers[i].GetLayers().Values)
            {
                for (LinkedListNode<LinkedList<Point3>> path = layerPaths.First; path != null; path = path.Next)
                {
                    for (LinkedListNode<Point3> point = path.Value.First; point != null; point = point.Next)
                    {
                        // Each point is copied out, changed and written back, so the node really
                        // holds the new Z whether Point3 is a value or a reference type.
                        Point3 value = point.Value;
                        value.Z -= zCorrectionValue;
                        point.Value = value;
                    }
                }
            }

            List<Point3> innerModelByVector;
            // The extra point lists are keyed by layer index, not by list position. A layer with
            // no entry gets a null list and is skipped.
            innerModelByVectors.TryGetValue(_layers[i].GetLayerIndex(), out innerModelByVector);
            if (innerModelByVector != null)
            {
                for (int j = 0; j < innerModelByVector.Count; j++)
                {
                    Point3 p = innerModelByVector[j];
                    p.Z -= zCorrectionValue ;
                    innerModelByVector[j] = p;
                }
            }
        }
    }
        
    /// <summary>
    /// Functions changes layers Thickness. Layers with a negative index get the interface thickness.
    /// </summary>
    /// <param name="layerThickness">New layer thickness.</param>
    /// <param name="layerThicknessInterface">New interface layer thickness.</param>
    public void SetLayersThickness(double layerThickness, double layerThicknessInterface = 0.2)
    {
        foreach (var l in _layers)
        {
            // Negative indices get the interface thickness and all other layers get the normal
            // thickness.
            l.LayerThickness = l.GetLayerIndex() < 0 ? layerThicknessInterface : layerThickness;
        }
    }

    /// <summary>
    /// Functions second layer height. If there is only layer model, there won't be any change.
    /// </summary>
    /// <param name="secondLayerHeight">Height of second layer.</param>
    /// <param name="interfaceLayerHeight">Height of interface layer.</param>
    public void SetSecondLayerHeight(ref double secondLayerHeight, ref double interfaceLayerHeight)
    {
        // A negative value asks for the second layer height to be measured; any other value is
        // kept as given.
        if (secondLayerHeight < 0)
        {
            // The reference layer is the first one with index 0 or higher that has a feature which
            // is neither raft-like nor end-of-range. The two layers after it are measured.
            LayerSlice? firstModeLayer = _layers.FirstOrDefault(l => l.GetLayerIndex() >= 0 && l.GetLayers().Any(p => !PrintFeatureExtensions.IsRaftLike(p.Key) && !PrintFeatureExtensions.IsEndOfRange(p.Key)));
            if (firstModeLayer == null)
            {
                // These early returns also leave interfaceLayerHeight as the caller passed it,
                // with no 0.2 fallback.
                return;
            }

            LayerSlice? secondLayer = _layers.FirstOrDefault(l => l.GetLayerIndex() > firstModeLayer.GetLayerIndex());
            if (secondLayer == null)
            {
                return;
            }
            LayerSlice? thirdLayer = _layers.FirstOrDefault(l => l.GetLayerIndex() > secondLayer.GetLayerIndex());
            if (thirdLayer == null)
            {
                return;
            }
            double zSecondLayer;
            double zThirdLayer;
            if (secondLayer.GetLayers().Any(p => p.Key == ContourType.ModelContour) && thirdLayer.GetLayers().Any(p => p.Key == ContourType.ModelContour)) // if there is a model
            {
                zThirdLayer = thirdLayer.GetLayers().FirstOrDefault(p => p.Key == ContourType.ModelContour).Value.First.Value.First.Value.Z;
                zSecondLayer = secondLayer.GetLayers().FirstOrDefault( p => p.Key == ContourType.ModelContour).Value.First.Value.First.Value.Z;
            }
            else // if there is only a support
            {
                zThirdLayer = thirdLayer.GetLayers().FirstOrDefault(p => !PrintFeatureExtensions.IsRaftLike(p.Key) && !PrintFeatureExtensions.IsEndOfRange(p.Key)).Value.First.Value.First.Value.Z;
                zSecondLayer = secondLayer.GetLayers().FirstOrDefault( p => !PrintFeatureExtensions.IsRaftLike(p.Key) && !PrintFeatureExtensions.IsEndOfRange(p.Key)).Value.First.Value.First.Value.Z;
            }
            // For example, Z 0.5 on the second layer and 0.7 on the third give 0.2.
            secondLayerHeight = zThirdLayer - zSecondLayer;
        }

        // Needs at least two layers below index 0. With consecutive indices, positions
        // GetFirstLayerIndex()-1 and -2 hold layer indices -1 and -2.
        if (GetFirstLayerIndex() > 1)
        {
            if (_layers[GetFirstLayerIndex() - 1].GetLayers().Any(p => !PrintFeatureExtensions.IsEndOfRange(p.Key)))
            {
                if (_layers[GetFirstLayerIndex() - 2].GetLayers().Any(p => !PrintFeatureExtensions.IsEndOfRange(p.Key)))
                {
                    // Takes the highest first-point Z among the raft-like features of each layer.
                    // Max throws if one of these layers has features but none that are raft-like.
                    double zFirstInterfaceLayer = _layers[GetFirstLayerIndex() - 1].GetLayers().Where(p => PrintFeatureExtensions.IsRaftLike(p.Key)).Max(p => p.Value.First.Value.First.Value.Z);
                    double zSecondInterfaceLayer = _layers[GetFirstLayerIndex() - 2].GetLayers().Where(p => PrintFeatureExtensions.IsRaftLike(p.Key)).Max(p => p.Value.First.Value.First.Value.Z);
                    interfaceLayerHeight = zFirstInterfaceLayer - zSecondInterfaceLayer;
                    return;
                }
            }
        }
        // Used whenever the two interface layers cannot be measured.
        interfaceLayerHeight = 0.2;
    }

    /// <summary>
    /// Function to delete Pause from all layers.
    /// </summary>
    /// <returns>Information if any layer has pause to delete.</returns>
    public bool RemoveAllPause()
    {
        bool removed = false;
        // Clears every flag and reports whether at least one was set.
        _layers.ForEach(l =>
        {
            if (l.Pause)
            {
                l.Pause = false;
                removed = true;
            }
        });
        return removed;
    }

    /// <summary>
    /// Function to unpause layer.
    /// </summary>
    /// <param name="layerNumber">Number of layer to remove pause from.</param>
    /// <returns>Information if pause was removed from layer.</returns>
    public bool UnpauseLayer(int layerNumber)
    {
        // Matches by layer index, not list position. It returns false when no layer has that index
        // or the layer is not paused.
        LayerSlice? l = _layers.FirstOrDefault(l => l.GetLayerIndex() == layerNumber);
        if (l != null && l.Pause)
        {
            l.Pause = false;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Function to pause layer.
    /// </summary>
    /// <param name="layerNumber">Number of layer to add pause.</param>
    /// <returns>Information if pause was added to layer.</returns>
    public bool PauseLayer(int layerNumber)
    {
        // Returns false when no layer has that index or the layer is already paused, so calling it
        // again is harmless.
        LayerSlice? l = _layers.FirstOrDefault(l => l.GetLayerIndex() == layerNumber);
        if (l != null && !l.Pause)
        {
            l.Pause = true;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Function to move pause commands according to layer the command is assign to.
    /// </summary>
    /// <param name="printFile">Print file in which commands are placed</param>
    public void MovePauseCommands(ref PrintFile printFile)
    {
        // Earlier SizeMessage entries are removed first, so repeated calls rebuild the pause
        // markers instead of adding more.
        printFile.GetLayers().RemoveAll(cmd => cmd is SizeMessage);
        bool isSupport = false;
        for (int i = 0; i < printFile.GetLayers().Count; i++)
        {
            if (printFile.GetLayers()[i] is IndexMessage command)
            {
                // Turns the message's layer index into a list position; e.g. index 5 with a first
                // layer index of -3 gives position 8.
                int layer = command.GetIndex() + GetFirstLayerIndex();
                if (_layers[layer].Pause)
                {
                    // Position 0 can be hit by more than one IndexMessage; only the first one gets
                    // a marker.
                    if(layer == 0)
                    {
                        if (isSupport)
                        {
                            continue;
                        }
                        isSupport = true;
                    }
                    // The marker goes right after its IndexMessage and carries the same index and
                    // the layer's ZHeight as an int, with 0 used if the conversion yields null.
                    printFile.GetLayers().Insert(i + 1,
                        new SizeMessage(command.GetIndex(), (int?)_layers[layer].ZHeight ?? 0));
                    // Steps past the inserted marker so it is not examined in the next pass of the
                    // loop.
                    i++;
                }
            }
        }
    }

    public BoundingBox GetBounds()
    {
        List<Point3> points = new List<Point3>();
        
        foreach (LayerSlice layer in _layers)
        {
            // Flattens every point of every path in every feature of every layer into one list,
            // which GetMinMax reduces to the bounds.
            points.AddRange(from paths in layer.GetLayers().Values from path in paths from point in path select point);
        }
        
        return Point3.GetMinMax(points);
    }
}
