using System;
using Printing3;
using Slicing.Layers;

namespace ContourPlanning;

public partial class ContourPrinter {
    private sealed partial class DelegateCache {
        /// <summary>
        /// The one instance whose methods the cached delegates below are made from.
        /// </summary>
        internal static readonly DelegateCache Instance = new DelegateCache();

        internal static Func<PrintObject, bool> HasPathElements;
        internal static Func<PrintObject, bool> HasPathElementsAlt;
        internal static Func<PrintObject, LayerStack> ToPathNodeSelector;
        internal static Func<PrintObject, LayerStack> ToInvalidPathNodeSelector;
        internal static Func<ValuedSegment, double> MeasureValue;
        internal static Func<PathSegment, double> FeatureSpeed;
        internal static Predicate<PrintObject> IsSeamPointAlt;
        internal static Predicate<PrintObject> IsSeamPointOther;
    }
}
