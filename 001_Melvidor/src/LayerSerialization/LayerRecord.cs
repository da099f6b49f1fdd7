/*
 * Holds one slice layer's data under MessagePack keys 0 to 6, built through the attributed
 * constructor when deserialised. Height, thickness and revision can be changed after construction,
 * and ComputeCoverage derives Coverage from the summed contour areas. ToString prints the fields
 * under different labels.
 */
using System.Collections.Generic;
using Layers;
using PolygonGeometry;
using PolygonSets;

namespace LayerSerialization
{
    [MessagePack.MessagePackObject]
    public class LayerRecord
    {
        [MessagePack.Key(0)]
        public int Index { get; }

        [MessagePack.Key(1)]
        public float Height { get; private set; }

        [MessagePack.Key(2)]
        public PolygonSet Outline { get; }

        [MessagePack.Key(3)]
        public List<ContourLayer> Contours { get; set; }

        [MessagePack.Key(4)]
        public float LayerThickness { get; private set; }

        [MessagePack.Key(5)]
        public int Revision { get; private set; }

        [MessagePack.Key(6)]
        public float Coverage { get; private set; }

        [MessagePack.SerializationConstructor]
        public LayerRecord(int index, float height, PolygonSet outline, List<ContourLayer> contours, float layerThickness, int revision, float coverage)
        {
            Index = index;
            Height = height;
            Outline = outline;
            Contours = contours;
            LayerThickness = layerThickness;
            Revision = revision;
            Coverage = coverage;
        }

        public void SetHeight(float value)
        {
            Height = value;
        }

        public void SetRevision(int value)
        {
            Revision = value;
        }

        /// <summary>
        /// The second argument is stored as Revision.
        /// </summary>
        public void SetLayerData(float thickness, int redundantQuantity)
        {
            LayerThickness = thickness;
            Revision = redundantQuantity;
        }

        /// <summary>
        /// Adds up PolygonExtensions.Area for every contour, divides by the given thickness and
        /// rounds to two decimals. For example, areas 3.0 and 2.0 with thickness 0.5 give 10.0. A
        /// thickness of zero gives infinity, or NaN when the area sum is also zero. A null Contours
        /// makes the loop throw.
        /// </summary>
        public void ComputeCoverage(double layerThickness)
        {
            double areaSum = 0;
            foreach (var contour in Contours)
            {
                areaSum += PolygonExtensions.Area(contour);
            }

            Coverage = (float)(System.Math.Round(areaSum / layerThickness, 2));
        }

        public override string ToString()
        {
            return $"layerId={Index}, layerValue={Height}, layerThickness={LayerThickness}, redundantQuantity={Revision}, layerAreaSum={Coverage}";
        }
    }
}
