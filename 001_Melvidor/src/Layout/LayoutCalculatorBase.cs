using FootprintBounds;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Media.Animation;
using Geometry;
using LayerSerialization;
using Printing.Models;
using Validation.Models;
using Melvidor.Data;
using Melvidor.Data.Structs;

namespace Layout
{
    /// <summary>
    /// Works out how many copies of the model grid fit on the platform and the offset of each copy.
    /// </summary>
    public abstract class LayoutCalculatorBase
    {
        protected PrinterBase Printer;
        protected PrintFile Project;
        protected BoundingBox Grid;
        protected LayerRecord[] Objects;
        private System.Threading.CancellationTokenSource cancellationTokenSource;

        public abstract void AddProgressListener(Action<object, int> eventHandler);

        public abstract void RemoveProgressListener(Action<object, int> eventHandler);

        /// <summary>
        /// Re-runs the sliced print for the given layers; a calculator that only lays out copies
        /// returns its print unchanged.
        /// </summary>
        public virtual object ComputeResult(List<int> transformedLines)
        {
            return Project;
        }

        public System.Threading.CancellationTokenSource GetCancellationSource()
        {
            return this.cancellationTokenSource;
        }

        public void SetCancellationSource(System.Threading.CancellationTokenSource source)
        {
            cancellationTokenSource = source;
        }

        /// <summary>
        /// This calculates the maximum number of models possible that fit on a platform of given size.
        /// Returns 1 if the model is larger than printable area and therefore won't fit on the print platform.
        /// </summary>
        /// <param name="margin">Margin between models</param>
        /// <returns></returns>
        public int CalculateTileCount(double margin)
        {
            var printingArea = GetPrintPlatformSize();
            
            // One more margin is added to the platform because n models need only n-1 gaps; e.g.
            // platform 200, model 48, margin 2 gives (202)/50 = 4.
            int xCount = (int)((printingArea.X + margin) / (Grid.Size.X + margin));
            int yCount = (int)((printingArea.Y + margin) / (Grid.Size.Y + margin));

            // Never below 1, so an oversized model still returns one copy.
            return Math.Max(1, xCount * yCount);
        }

        private PlatformSize GetPrintPlatformSize()
        {
            // Resin printers use the full build platform; others use the effective platform for
            // the project's printing profile.
            if (Printer.IsResin) 
                return Printer.BuildPlatform();
            
            return Printer.GetEffectivePlatform(Project.Header.PrintingProfile);
        }

        /// <summary>
        /// This calculates vectors needed to negate the model's relative position in the file.
        /// For example you need to add the printing area center vector to print it in the middle of the print area.
        /// This doesn't move the model in the file.
        /// </summary>
        /// <param name="margin">Margin between models</param>
        /// <param name="vectorCount">Number of models that you wish to calculate vectors for</param>
        /// <returns></returns>
        [Obsolete(@"This method is obsolete. Call CalculateVectors instead.")]
        public List<Point3> CalculateGridPositions(double margin, int vectorCount)
        {
            var printingArea = Printer.GetEffectivePlatform(Project.Header.PrintingProfile);
            var xCount = (int)((printingArea.X + margin) / (Grid.Size.X + margin));
            var yCount = (int)((printingArea.Y + margin) / (Grid.Size.Y + margin));
            // Clamped to what fits, so asking for more copies than the grid holds returns fewer.
            vectorCount = Math.Min(vectorCount, xCount * yCount);
            var finalMaxX = Math.Min(vectorCount, xCount); //Max number of models per row/max x index
            // Row count rounds up; e.g. 5 copies with 4 per row gives 2 rows.
            var finalMaxY = Math.Ceiling(vectorCount / (double)xCount); //Max number of rows/max y index
            var finalSize = new Point3((finalMaxX * (Grid.Size.X + margin)) - margin, (finalMaxY * (Grid.Size.Y + margin)) - margin, 0);
            // Half the leftover space on each side centres the used block on the platform.
            var centralizerVector = new Point3((printingArea.X - finalSize.X) / 2, (printingArea.Y - finalSize.Y) / 2, 0);

            var result = new List<Point3>(vectorCount);
            var curIdx = 0;
            for (var y = 0; y < yCount; y++)
            {
                for (var x = 0; x < xCount; x++)
                {
                    var nx = x * (Grid.Size.X + margin);
                    var ny = y * (Grid.Size.Y + margin);
                    //First the object is moved centralizer vector ->
                    nx += centralizerVector.X;
                    ny += centralizerVector.Y;

                    result.Add(new Point3((Grid.Min.X - nx) * Printer.PrinterKind().Left, (Grid.Min.Y - ny) * Printer.PrinterKind().Top, 0));

                    //If we run out ot index - break
                    curIdx++;
                    // The loop stops one position early, so it produces vectorCount - 1 entries,
                    // at most xCount * yCount.
                    if (curIdx + 1 > vectorCount)
                    {
                        break;
                    }
                }
                //Break out of loop
                if (curIdx + 1 > vectorCount)
                {
                    break;
                }
            }
            // Reversed so the last grid position comes first.
            result.Reverse();
            return result;
        }

        /// <summary>
        /// This calculates vectors needed to negate the model's relative position in the file.
        /// For example you need to add the printing area center vector to print it in the middle of the print area.
        /// This doesn't move the model in the file.
        /// </summary>
        /// <param name="margin">Margin between models</param>
        /// <param name="vectorCount">Number of models that you wish to calculate vectors for</param>
        /// <returns></returns>
        [Obsolete(@"This method is obsolete. Call CalculateVectors instead.")]
        public Point3[] CalculateGridPositionsArray(double margin, int vectorCount)
        {
            var printingArea = Printer.BuildPlatform();
            var xCount = (int)((printingArea.X + margin) / (Grid.Size.X + margin));
            var yCount = (int)((printingArea.Y + margin) / (Grid.Size.Y + margin));
            vectorCount = Math.Min(vectorCount, xCount * yCount);
            var finalMaxX = Math.Min(vectorCount, xCount); //Max number of models per row/max x index
            var finalMaxY = Math.Ceiling(vectorCount / (double)xCount); //Max number of rows/max y index
            var finalSize = new Point3((finalMaxX * (Grid.Size.X + margin)) - margin, (finalMaxY * (Grid.Size.Y + margin)) - margin, 0);
            var centralizerVector = new Point3((printingArea.X - finalSize.X) / 2, (printingArea.Y - finalSize.Y) / 2, 0);

            var result = new Point3[vectorCount];
            var curIdx = 0;
            for (var y = 0; y < yCount; y++)
            {
                for (var x = 0; x < xCount; x++)
                {
                    var nx = x * (Grid.Size.X + margin);
                    var ny = y * (Grid.Size.Y + margin);
                    //First the object is moved centralizer vector ->
                    nx += centralizerVector.X;
                    ny += centralizerVector.Y;

                    var r = new Point3(nx, ny, 0);

                    // Positions are relative to the grid minimum; no direction factor is applied
                    // here, unlike CalculateGridPositions.
                    result[curIdx] = r - Grid.Min;

                    //If we run out ot index - break
                    curIdx++;
                    // Stops after vectorCount - 1 writes, leaving the last array slot as its
                    // default value.
                    if (curIdx + 1 > vectorCount)
                    {
                        break;
                    }
                }
                //Break out of loop
                if (curIdx + 1 > vectorCount)
                {
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// This calculates vectors needed to negate the model's relative position in the file.
        /// For example you need to add the printing area center vector to print it in the middle of the print area.
        /// This doesn't move the model in the file. It also outputs an additional safe margin as out.
        /// </summary>
        /// <param name="margin">Margin between models</param>
        /// <param name="vectorCount">Number of models that you wish to calculate vectors for</param>
        /// <returns>A list of vectors</returns>
        public List<Point3> CalculateVectors(double margin, int vectorCount, out BoundingBox out_maxModelCount)
        {
            var result = new List<Point3>();
            var modelWithMarginSize = new Point3(Grid.Size.X + margin, Grid.Size.Y + margin, 0);
            // The pattern has the first row as the widest; later rows may be shorter and are
            // filled left to right.
            var modelPattern = CalculateModelPattern(margin, vectorCount);
            var firstModelVector = CalculateFirstModelVector(modelPattern, margin);

            for (var y = 0; y < modelPattern.Count; y++)
            {
                for (var x = 0; x < modelPattern[y].Count; x++)
                {
                    //No model in that place, skip it.
                    if (!modelPattern[y][x])
                        continue;
                    // Each axis uses its own direction factor; resin printers always use 1.
                    result.Add(new Point3((firstModelVector.X + x * modelWithMarginSize.X) * (Printer.IsResin ? 1 : Printer.PrinterKind().Left),
                                          (firstModelVector.Y + y * modelWithMarginSize.Y) * (Printer.IsResin ? 1 : Printer.PrinterKind().Top),
                                          0));
                }
            }
            var boundFirstModelVector = Grid.Max - firstModelVector;
            // Free space left past the pattern, measured from the grid maximum minus the first
            // model's vector.
            var additionalFreeSpace = boundFirstModelVector - new Point3(modelPattern[0].Count * modelWithMarginSize.X, modelPattern.Count * modelWithMarginSize.Y, 0);
            out_maxModelCount = new BoundingBox(additionalFreeSpace, boundFirstModelVector);
            return result;
        }




        private Point3 CalculateFirstModelVector(List<List<bool>> modelPattern, double margin)
        {
            if (Printer.IsResin)
                return CalculateFirstModelVectorResin(modelPattern, margin);
            return CalculateFirstModelVectorFilament(modelPattern, margin);
        }

        /// <summary>
        /// Returns the vector of the first model in the proper coordinates - in reference to the printing area.
        /// </summary>
        /// <param name="modelPattern"></param>
        /// <param name="margin"></param>
        /// <returns></returns>

        private Point3 CalculateFirstModelVectorFilament(List<List<bool>> modelPattern, double margin)
        {
            var printingArea = Printer.BuildPlatform();
            var safeArea = Printer.GetEffectivePlatform(Project.Header.PrintingProfile);
            var printingAreaOffset = new Point3(safeArea.X - printingArea.X, safeArea.Y - printingArea.Y, 0);
            var modelSize = new Point3(Grid.Size.X, Grid.Size.Y, 0);
            // Model centre relative to the middle of the full build platform.
            var prBoundsCenter = new Point3(Grid.Center.X - printingArea.X / 2, Grid.Center.Y - printingArea.Y / 2, 0);
            // Pattern width is n models plus n-1 margins; e.g. 3 models of 40 with margin 5 gives
            // 130.
            var modelPatternSize = new Point3(modelSize.X * modelPattern[0].Count + margin * (modelPattern[0].Count - 1), modelSize.Y * modelPattern.Count + margin * (modelPattern.Count - 1), 0);
            // Centres the pattern on the platform and moves it by half the gap between the safe
            // and full platform.
            return new Point3(modelSize.X / 2 - modelPatternSize.X / 2 + prBoundsCenter.X - printingAreaOffset.X / 2, modelSize.Y / 2 - modelPatternSize.Y / 2 + prBoundsCenter.Y - printingAreaOffset.Y / 2, 0);
        }

        private Point3 CalculateFirstModelVectorResin(List<List<bool>> modelPattern, double margin)
        {
            var safeArea = GetPrintPlatformSize();
            var safeAreaOffset = new Point3(Printer.BuildPlatform().X - safeArea.X, Printer.BuildPlatform().Y - safeArea.Y, 0);
            var modelSize = new Point3(Grid.Size.X, Grid.Size.Y, 0);
            var center = new Point3(Grid.Center.X, Grid.Center.Y, 0);
            var modelPatternSize = new Point3(modelPattern[0].Count * modelSize.X + (modelPattern[0].Count - 1) * margin, modelPattern.Count * modelSize.Y + (modelPattern.Count - 1) * margin, 0);
            // Centres the pattern on the safe area, then moves it by the whole safe-area offset
            // back into build-platform coordinates.
            return new Point3((safeArea.X - modelPatternSize.X + modelSize.X) / 2 - center.X + safeAreaOffset.X, (safeArea.Y - modelPatternSize.Y + modelSize.Y) / 2 - center.Y + safeAreaOffset.Y, 0);
        }

        List<List<bool>> CalculateModelPattern(double margin, int vectorCount)
        {
            var safeArea = GetPrintPlatformSize();
            var modelX = Grid.Size.X;
            var modelY = Grid.Size.Y;
            var minModelX = modelX;
            var minModelY = modelY;
            // The request is clamped to the tile count, though that count rounds down per axis and
            // the pattern may still run out of space.
            var maximumPossibleObjectCount = CalculateTileCount(margin);

            if (maximumPossibleObjectCount < vectorCount)
                vectorCount = maximumPossibleObjectCount;

            var result = new List<List<bool>>() { new List<bool> { true } };
            // modelX and modelY track the used extent including one trailing margin.
            modelX += margin;
            modelY += margin;
            // One copy, or a request of zero or less after clamping, returns a single-cell
            // pattern.
            if (vectorCount == 1)
                return result;

            AddNextModel(safeArea, minModelX, minModelY, margin, ref modelX, ref modelY, ref result);
            // Starts at 2 because the first cell exists and one more was just added.
            for (int i = 2; i < vectorCount; i++)
            {
                // A short row below the first is topped up before the pattern grows, keeping rows
                // as even as possible.
                if (!FillIncompleteRow(ref result))
                    AddNextModel(safeArea, minModelX, minModelY, margin, ref modelX, ref modelY, ref result);
            }

            return result;
        }

        private void AddNextModel(PlatformSize safeArea, double minModelX, double minModelY, double margin, ref double modelX, ref double modelY, ref List<List<bool>> newData)
        {
            /*            First step.
             * Printing area ratio / printing area count for X is greater than model count ratio. 1 model more in X
             * By comparing the ratio of space available in X and Y dimension to the ratio of space need for one more model for each possibility (X and Y)
             * the program can chose a model that yelds in more proportional printing platform occupiation.
             * Proportios aren't always perfect and may be harder to predict for a computer that human - examples also show that proportions may also be not perfect in terms of numbers, bu rather human eye.
             */
            var areaRatio = safeArea.X / safeArea.Y;
            // Each candidate ratio is the used area's shape if one more model is added in that
            // direction.
            var ratioWithModelInX = (modelX + minModelX) / modelY;
            var ratioWithModelInY = modelX / (modelY + minModelY);
            // X is tried first only when it keeps the shape closer to the platform's; otherwise Y,
            // then X as a fallback.
            if (Math.Abs(areaRatio - ratioWithModelInX) < Math.Abs(areaRatio - ratioWithModelInY) && TryAddModelInX(safeArea, minModelX, margin, ref modelX, ref newData))
            {
                return;
            }
            if (TryAddModelInY(safeArea, minModelY, margin, ref modelY, ref newData))
            {
                return;
            }
            if (TryAddModelInX(safeArea, minModelX, margin, ref modelX, ref newData))
            {
                return;
            }
            // Thrown when neither direction has room, so callers must keep the count within what
            // fits.
            throw new Exception(PrintingErrorManager.E_SlicingExceededSafeArea);
        }

        private bool TryAddModelInX(PlatformSize safeArea, double minModelX, double margin, ref double modelX, ref List<List<bool>> newData)
        {
            //if we can fit it in x axis
            if (safeArea.X >= modelX + minModelX)
            {
                //add 1 model in X
                modelX += minModelX + margin;
                //Add columns
                newData[0].Add(true);

                return true;
            }
            return false;
        }

        private bool TryAddModelInY(PlatformSize safeArea, double minModelY, double margin, ref double modelY, ref List<List<bool>> newData)
        {
            if (safeArea.Y >= modelY + minModelY)
            {
                //add 1 model in Y
                modelY += minModelY + margin;
                //Add row
                newData.Add(new List<bool> { true });

                return true;
            }
            return false;
        }

        private bool FillIncompleteRow(ref List<List<bool>> newData)
        {
            bool fixBreak = false;
            var Ycount = newData.Count;
            var Xcount = newData[0].Count;
            // The first row is the reference width and is skipped.
            for (var y = 1; y < Ycount; y++)
            {
                var Xcount2 = newData[y].Count;
                if (Xcount != Xcount2)
                {
                    //Moves foded geometry 1 to the right
                    newData[y].Add(true);
                    fixBreak = true;
                    break;
                }
            }
            return fixBreak;
        }
    }
}
