/*
 * Wraps a LayoutGenerator behind a planner API. Calibration values and container outlines are fed
 * in, pieces are added as segments, and Nest runs the generator's passes. The outline and segment
 * lists are read from the generator on every call. After nesting, CreateCursor computes an offset
 * that centers the fitted pieces in the first outline. GetLayerAt and GetSegmentAt then report
 * placements or an SVG with that offset applied to pieces that have a parent. Several methods read
 * GetOutlines()[0], so at least one outline must exist first.
 */
using Calibration;
using Geometry.Extents;
using Nesting.Points;
using Nesting.Bounds;
using Nesting.Parts;
using iEdauXW6y1Ow16WAx9o;
using NestingLayout;
using NestingSvgData;
using PlacedModels;
using Qe4NQmvV7i5lhhyFYs9;
using Rectangles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using WqobUjvpLjteyyhHi54;


namespace App.Layout.Service
{
    public class LayoutPlanner : IPrinterController
    {
        /// <summary>
        /// Created in the constructor, and the same instance is handed to the generator; AddVertex
        /// writes into it.
        /// </summary>
        private readonly CalibrationSettings calibrationSettings;
        private readonly LayoutGenerator layoutGenerator;

        public List<Polygon2> GetSegments()
        {
            return layoutGenerator.GetSegments();
        }

        public List<Polygon2> GetOutlines()
        {
            return layoutGenerator.rvWjpkxEZN();
        }

        public LayoutPlanner()
        {
            calibrationSettings = new CalibrationSettings();
            layoutGenerator = new LayoutGenerator(calibrationSettings);
        }

        #region public methods

        public void AddVertex(double x, double y, int lvl)
        {
            calibrationSettings.Configure(x, y, lvl);
        }

        /// <summary>
        /// Names the new outline from the current outline count, e.g. two existing outlines give
        /// "model_3". Corners are built before it is added, then the generator's NjBjJMRLVE runs.
        /// </summary>
        public void AddEdge(double w, double h, int lvl)
        {
            BoxOutline d = new BoxOutline() { Name = "model_" + (GetOutlines().Count + 1), GroupId = lvl, Height = h, Width = w };
            d.BuildCorners();
            GetOutlines().Add(d);
            layoutGenerator.NjBjJMRLVE();
        }
        public void Nest()
        {
            // Nothing runs until at least one outline and at least one segment exist.
            if (GetOutlines().Count == 0 || GetSegments().Count == 0)
            {
                return;
            }

            layoutGenerator.NjBjJMRLVE();
            RunGeneration();
        }

        private void RunGeneration()
        {
            layoutGenerator.wM2j2kg4ZO();
            layoutGenerator.mX7j10Brte();
        }

        public void SetParameter(string value)
        {
            layoutGenerator.IJBjDWJPTI(value);
        }

        public void ApplySettings(MapData s, bool post = false)
        {
            int lvl = 0;

            // Group ids continue after the highest existing one, e.g. groups 0 and 2 give 3; with
            // no segments the new item gets 0. GroupId.Value throws if any segment has a null
            // group.
            if (GetSegments().Any())
            {
                lvl = GetSegments().Max(z => z.GroupId.Value) + 1;
            }

            layoutGenerator.AddItem(s, lvl, post);
        }

        /// <summary>
        /// Returns the shift that centers fitted pieces inside the first outline. Unfitted pieces
        /// are ignored, and with none fitted the shift is zero.
        /// </summary>
        public Extent2 CreateCursor()
        {
            var all = GetSegments().Where(nfp => nfp.HasParent()).Select(nfp => nfp.GetBounds()).ToList();

            if (!all.Any())
            {
                return new Extent2 { X = 0, Y = 0 };
            }

            var maxX = all.Max(bb => bb.Left);
            var minX = all.Min(bb => bb.Top);
            var maxY = all.Max(bb => bb.Right);
            var minY = all.Min(bb => bb.Bottom);

            var widthContainer = GetOutlines()[0].GetWidth();
            var heightContainer = GetOutlines()[0].GetHeight();

            // The free span is the container size minus the pieces' spread, and the shift puts
            // half of it before the pieces. Example: minX 10, maxX 50 and width 100 give spaceLeft
            // 60 and displacementX 20, so the pieces move to span 30 to 70.
            var spaceLeft = minX + widthContainer - maxX;
            var spaceDown = minY + heightContainer - maxY;

            var displacementX = spaceLeft / 2 - minX;
            var displacementY = spaceDown / 2 - minY;

            return new Extent2()
            {
                X = displacementX,
                Y = displacementY,
            };
        }

        public NestingItem GetLayerAt(int nestingId, Extent2 XYDisplacements)
        {
            List<PlacedModel> modelsResponse = new List<PlacedModel>();

            // Local function appends into modelsResponse; only fitted pieces get the displacement,
            // while unfitted ones keep their raw center.
            void AddModelResponse(Polygon2 p)
            {
                var center = p.Center();

                PlacedModel model = new PlacedModel()
                {
                    Id = p.Uid,
                    X = center.X,
                    Y = center.Y,
                    Rotation = p.Rotation,
                    Fitted = p.HasParent()
                };

                if (p.HasParent())
                {
                    model.X += XYDisplacements.X;
                    model.Y += XYDisplacements.Y;
                }

                modelsResponse.Add(model);
            }

            GetSegments().ForEach(AddModelResponse);

            return new NestingItem()
            {
                NestingId = nestingId,
                Models = modelsResponse,
            };
        }

        /// <summary>
        /// The count reports segments without a parent, which BuildSvg leaves out of the drawing.
        /// </summary>
        public NestingSvg GetSegmentAt(int nestingId, Extent2 XYDisplacements)
        {
            return new NestingSvg()
            {
                NestingId = nestingId,
                Svg = BuildSvg(XYDisplacements),
                OffPlatformCount = GetSegments().Count(nfp => nfp.HasParent() == false),
            };
        }

        /// <summary>
        /// Builds one SVG sized to the first outline, with one closed path per contour of each
        /// drawn segment.
        /// </summary>
        private string BuildSvg(Extent2 AllFitDisplacement)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine($"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{GetOutlines()[0].GetWidth()}\" height=\"{GetOutlines()[0].GetHeight()}\">");

            foreach (var body in GetSegments())
            {
                var displacement = new Extent2 { X = 0, Y = 0 };
                // Segments that are also outlines are drawn unshifted with class "base". Other
                // segments are skipped unless they have a parent; those drawn get the shared
                // displacement and class "child".
                if (!GetOutlines().Contains(body))
                {
                    if (!body.HasParent())
                    {
                        continue;
                    }

                    displacement = AllFitDisplacement;
                }

                // Rotation is given in degrees and converted to radians. Under System.Numerics'
                // row-vector convention, the product rotates each point first, then translates it
                // by the segment position plus the displacement.
                var row = new
                {
                    m = Matrix3x2.Multiply(
                            Matrix3x2.CreateRotation((float)(body.GetRotation() / 180 * Math.PI)),
                            Matrix3x2.CreateTranslation((float)(body.x + displacement.X), (float)(body.y + displacement.Y))
                        )
                };

                var toIterate = body.Contours != null ? body.Contours.Select(cdd => cdd.ToArray()).ToList() :
                    new List<Vector2[]> { body.Vertices.Select(z => new Vector2((float)z.X, (float)z.Y)).ToArray() };

                foreach (Vector2[] item in toIterate)
                {
                    var parsedBody = item
                        .Select(z => Vector2.Transform(z, row.m))
                        .Select(z => new Point2((double)z.X, (double)z.Y))
                        .ToArray();

                    var pre = "child";
                    if (GetOutlines().Contains(body))
                    {
                        pre = "base";
                    }

                    stringBuilder.AppendLine($"\t<path class=\"{pre}\" d=\"");
                    for (int i = 0; i < parsedBody.Length; i++)
                    {
                        var z = parsedBody[i];
                        // ToString follows the current culture, so decimal commas are swapped for
                        // periods to keep SVG numbers valid.
                        var px = z.X.ToString().Replace(",", ".") + " " + z.Y.ToString().Replace(",", ".");
                        // The first point starts the path with M, the rest draw lines with L, and
                        // Z closes it.
                        if (i == 0)
                        {
                            stringBuilder.Append("\t\tM " + px + Environment.NewLine);
                            continue;
                        }

                        stringBuilder.Append("\t\tL " + px + Environment.NewLine);
                    }

                    stringBuilder.Append("\t\tZ\"");
                    stringBuilder.Append("></path>");
                }
            }

            stringBuilder.AppendLine($"</svg>");

            return stringBuilder.ToString();
        }

        #endregion

    }
}
