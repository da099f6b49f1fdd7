/*
 * Wraps a nesting engine and a sheet surface for one part type. Callers add sheet areas, place
 * parts and run Nest, then compute a centering offset and pass it to both response builders. Nest
 * calls three engine methods in a fixed order. Subclasses supply sheet configuration and SVG
 * rendering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NestingLayout;
using GdaF27cov9sJKTsK2tn;
using NestingCore;
using VbtlVNcL9S3S610BmNN;
using XRgy7RTf4RsYBeld1H5;
using TkcK4cTWZ634gtihbbY;
using rESilaTYqe624ruNsyV;
using iNmyoVTALCljXrpdYox;
using AjxXR0kztUOwj51WBH9;
using sLyYlCToUv8YTr9PROP;
using qq8MO3cG4LMoOvbRjip;

namespace NestingLayout
{
    public abstract class NestingPlanner<TPart> : PlannerBase<TPart> where TPart : IPart
    {

        public void AddSheetArea(double width, double height, int count)
        {
            Surface.AddArea(width, height, count);
        }

        public abstract void ConfigureSheet(double width, double height, int count);

        public void Nest()
        {
            // Returns early when sheets or parts are empty, so the engine never runs on an empty
            // job.
            if (GetSheets().Count == 0 || GetParts().Count == 0)
                return;
            Engine.gWirVhDxT9Z();
            RunEngine();
        }

        private void RunEngine()
        {
            Engine.gIIrVUfxFPY();
            Engine.TjDrVENWlkk();
        }

        public void SetMaterialName(string materialName)
        {
            Engine.SetMaterialName(materialName);
        }


        public void PlaceNewItem(PlacementOptions options, bool force = false)
        {
            int zIndex = 0;
            if (GetParts().Any())
            {
                // New items stack above every existing part: with z-indices 0, 2 and 5 the next is
                // 6, and with no parts it starts at 0.
                zIndex = GetParts().Max(z => z.ZIndex.Value) + 1;
            }
            Engine.PlaceNewItem(options, zIndex, force);
        }

        public Displacement ComputeCenteringOffset()
        {
            var borderReverseNfps = GetParts()
                .Where(nfp => nfp.IsFitted())
                .Select(nfp => nfp.GetBounds())
                .ToList();

            // With no fitted parts there is nothing to center, so a zero offset is returned.
            if (!borderReverseNfps.Any())
            {
                return new Displacement { X = 0, Y = 0 };
            }

            var borderMaxX = borderReverseNfps.Max(bb => bb.MaxX);
            var borderMinX = borderReverseNfps.Min(bb => bb.MinX);

            var borderMaxY = borderReverseNfps.Max(bb => bb.MaxY);
            var borderMinY = borderReverseNfps.Min(bb => bb.MinY);

            // Shifts the fitted parts' bounding box so that both margins are equal, measured
            // against the first sheet only: a box from 10 to 50 on a 100-wide sheet gives
            // (10+100-50)/2-10 = 20, which moves it to 30..70.
            var moveX = (borderMinX + GetSheets()[0].GetWidth() - borderMaxX) / 2d - borderMinX;
            var moveY = (borderMinY + GetSheets()[0].GetHeight() - borderMaxY) / 2d - borderMinY;
            return new Displacement { X = moveX, Y = moveY };
        }

        public NestingResponse BuildResponse(int nestingId, Displacement displacement)
        {
            var models = new List<PlacedModel>();

            GetParts().ForEach(p =>
            {
                var c = p.Center();
                var model = new PlacedModel
                {
                    Id = p.Id,
                    X = c.X,
                    Y = c.Y,
                    Rotation = p.Rotation,
                    Fitted = p.IsFitted(),
                };
                // Only fitted parts get the offset; unfitted ones keep their raw center.
                if (p.IsFitted())
                {
                    model.X += displacement.X;
                    model.Y += displacement.Y;
                }
                models.Add(model);
            });

            return new NestingResponse { NestingId = nestingId, Models = models };
        }

        public SvgResponse BuildSvgResponse(int nestingId, Displacement displacement)
        {
            // The off-platform count is the number of parts that are not fitted.
            return new SvgResponse { NestingId = nestingId, Svg = RenderSvg(displacement), OffPlatformCount = GetParts().Count(p => !p.IsFitted()) };
        }

        protected abstract string RenderSvg(Displacement displacement);

        protected jAMeOrk4d92gg4RPAWh.Sheet Surface;
        protected fP2bbFciRyUb4MooUjI.NestingEngine<TPart> Engine;
    }
}
