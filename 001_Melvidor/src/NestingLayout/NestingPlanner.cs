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
    /// <summary>
    /// Base for planners that set up a sheet, run the engine, centre the fitted parts and report
    /// their positions.
    /// </summary>
    public abstract class NestingPlanner<TPart> : PlannerBase<TPart> where TPart : IPart
    {

        public void AddSheetArea(double width, double height, int count)
        {
            Surface.gYgTNWOWsM(width, height, count);
        }

        public abstract void ConfigureSheet(double width, double height, int count);

        public void Nest()
        {
            // Without a sheet or any parts the engine is not run.
            if (xFOrVxDdyqo().Count == 0 || qOjrVmqE9y7().Count == 0)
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
            Engine.fueNgMDPcl(materialName);
        }


        public void PlaceNewItem(PlacementOptions options, bool force = false)
        {
            int zIndex = 0;
            if (qOjrVmqE9y7().Any())
            {
                // New item goes one above the highest existing z-index, or 0 when the list is
                // empty.
                zIndex = qOjrVmqE9y7().Max(z => z.zjfWUagEEs.Value) + 1;
            }
            Engine.T5erV5n4eo3(options, zIndex, force);
        }

        public Displacement ComputeCenteringOffset()
        {
            var borderReverseNfps = qOjrVmqE9y7()
                .Where(nfp => nfp.MEsW7wrsbu())
                .Select(nfp => nfp.tm7rVquJoT0())
                .ToList();

            // With no fitted parts there is nothing to centre, so the offset is zero.
            if (!borderReverseNfps.Any())
            {
                return new Displacement { zdNg2e8OyU = 0, HJsgxYWYT0 = 0 };
            }

            var borderMaxX = borderReverseNfps.Max(bb => bb.Re6gAtOZAO);
            var borderMinX = borderReverseNfps.Min(bb => bb.MinX);

            var borderMaxY = borderReverseNfps.Max(bb => bb.MaxY);
            var borderMinY = borderReverseNfps.Min(bb => bb.MshgPG22Ap);

            // Centres the fitted parts' bounding box on the first sheet: e.g. parts spanning x
            // 10..50 on a 100-wide sheet give (10+100-50)/2-10 = 20, moving them to 30..70.
            var moveX = (borderMinX + xFOrVxDdyqo()[0].xaBWNAakDv() - borderMaxX) / 2d - borderMinX;
            var moveY = (borderMinY + xFOrVxDdyqo()[0].GetHeight() - borderMaxY) / 2d - borderMinY;
            return new Displacement { zdNg2e8OyU = moveX, HJsgxYWYT0 = moveY };
        }

        public NestingResponse BuildResponse(int nestingId, Displacement displacement)
        {
            var models = new List<PlacedModel>();

            qOjrVmqE9y7().ForEach(p =>
            {
                var c = p.Center();
                var model = new PlacedModel
                {
                    Id = p.ouVWkK1PHD,
                    X = c.WsAbhnqt3J,
                    Y = c.Y,
                    Rotation = p.Rotation,
                    Fitted = p.MEsW7wrsbu(),
                };
                // Only fitted parts are shifted; parts left off the plate keep their raw centre.
                if (p.MEsW7wrsbu())
                {
                    model.X += displacement.zdNg2e8OyU;
                    model.Y += displacement.HJsgxYWYT0;
                }
                models.Add(model);
            });

            return new NestingResponse { NestingId = nestingId, Models = models };
        }

        public SvgResponse BuildSvgResponse(int nestingId, Displacement displacement)
        {
            // OffPlatformCount counts every part not fitted to the sheet.
            return new SvgResponse { NestingId = nestingId, Svg = RenderSvg(displacement), OffPlatformCount = qOjrVmqE9y7().Count(p => !p.MEsW7wrsbu()) };
        }

        protected abstract string RenderSvg(Displacement displacement);

        protected jAMeOrk4d92gg4RPAWh.Sheet Surface;
        protected fP2bbFciRyUb4MooUjI.NestingEngine<TPart> Engine;
    }
}
