/*
 * Carries fixed settings for one numbered, named slice: a thickness value, an optional layer
 * thickness, a colour and the contour layer they apply to. The number and name are reported
 * through IStatusReport.
 */
using System.Drawing;
using System.Linq;
using Layers;
using Status.Checks;

namespace LayerSettings
{
    public class SliceSettings : IStatusReport
    {
        private readonly int _number;
        private readonly string _name;
        private readonly float _medialAxeDistance;
        private readonly float? _layerThickness;
        private readonly Color _color;
        private readonly ContourLayer _contour;

        public int Progress() => _number;
        public string Message() => _name;
        public float Thickness() => _medialAxeDistance;
        public float? LayerThickness => _layerThickness;
        public Color Color => _color;
        public ContourLayer Contour() => _contour;

        public SliceSettings(int number, string name, float thickness, float? layerThickness, Color color, ContourLayer contour)
        {
            _number = number;
            _name = name;
            _medialAxeDistance = thickness;
            _layerThickness = layerThickness;
            _color = color;
            _contour = contour;
        }

        /// <summary>
        /// The slice counts as complete once the contour holds no elements; LINQ's Any throws if
        /// the contour is null.
        /// </summary>
        public bool IsComplete()
        {
            return !Contour().Any();
        }
    }
}
