/*
 * Extends LayerStack with one public boolean flag and no logic.
 */
using Slicing.Layers;

namespace InfillSegmentGroups
{
    public class FlaggedComponent : LayerStack
    {
        public bool IsEnabled2;
    }
}
