using Slicing.Layers;

namespace Core2
{
    /// <summary>
    /// A LayerStack with one added public flag, set and read by callers.
    /// </summary>
    public class FlaggedComponent : LayerStack
    {
        public bool IsEnabled2;
    }
}
