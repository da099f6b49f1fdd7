/*
 * Turns a list of drawing sheets into repeated nesting layouts on one platform. The injected
 * controller is shared state: each call sets its spacing and rotation options, empties its
 * outlines, adds the platform edge, and later empties its segments before loading new data. Each
 * sheet then goes through three parallel stages in order: parse to mask data, extract polygon
 * shapes, and build map data with the converter. The map data is handed to the controller one item
 * at a time. Nesting then runs repeatCount times, and each run adds one layer and one segment
 * entry to the result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Melvidor.Data.Structs;
using Masking;
using Polygons;
using Qe4NQmvV7i5lhhyFYs9;
using eEK1E7WWpba0wPMHc1X;
using iEdauXW6y1Ow16WAx9o;
using ImageExport;
using lferQMWvxBq6fkIJP8q;
using SheetDrawing;
using Nesting;


namespace NestingLayout.Service
{
    public class NestingService : IImageExporter
    {
        private readonly IFileParser _fileParser;
        private readonly IPrinterConverter _printerConverter;
        private readonly IPrinterController _printerController;
        
        public NestingService(IPrinterConverter printerConverter, IPrinterController printerController, IFileParser fileParser)
        {
            _printerConverter = printerConverter;
            _printerController = printerController;
            _fileParser = fileParser;
        }
        
        public async Task<NestingResult> ExportImageAsync(PlatformSize platformSize, List<DrawingSheet> screenShotModels, 
            double spacing = 3, double sheetSpacing = 2, int rotations = 8, int repeatCount = 5)
        {
            // The spacing, sheet spacing and rotation count (by default 3, 2 and 8) reach the
            // controller before the outlines are emptied or the edge is added.
            _printerController.AddVertex(spacing, sheetSpacing, rotations);
            
            _printerController.GetOutlines().Clear();
            
            // The platform width and height go in as the edge after the outline collection has
            // been emptied.
            _printerController.AddEdge(platformSize.X, platformSize.Y, 0);
            
            var convertScreenShotToBitmapTasks = new List<Task<MaskData>>();
            // Task.WhenAll returns results in the order of the task list, so bitmaps[i] still
            // matches screenShotModels[i], and the same holds for the later stages.
            screenShotModels.ForEach(screenShotModel =>
            {
                convertScreenShotToBitmapTasks.Add(Task.Run(() => _fileParser.ParseResinFile(screenShotModel)));
            });
            
            // If any parse fails, WhenAll rethrows here, after the controller has already been
            // configured and its outlines replaced.
            var bitmaps = await Task.WhenAll(convertScreenShotToBitmapTasks);
            
            var convertBitmapToGraphicsPathsModel = new List<Task<List<PolygonShape>>>();
            foreach (var bitmapModel in bitmaps)
            {
                convertBitmapToGraphicsPathsModel.Add(Task.Run(() => _fileParser.ExtractBitmaps(bitmapModel)));
            }

            var graphicsPathsModels = await Task.WhenAll(convertBitmapToGraphicsPathsModel);
            
            _printerController.GetSegments().Clear();

            var setNestingItemSvgPathsTasks = new List<Task<MapData>>();
            foreach (var graphicsPathsModel in graphicsPathsModels)
            {
                setNestingItemSvgPathsTasks.Add(Task.Run(() => _printerConverter.CreateMapData(graphicsPathsModel)));
            }

            var nestingItemLists = await Task.WhenAll(setNestingItemSvgPathsTasks);

            // ApplySettings runs one item at a time on the calling flow, not inside the parallel
            // tasks.
            foreach (var nestingItemList in nestingItemLists)
            {
                _printerController.ApplySettings(nestingItemList, true);
            }

            var nestingItemPathModels = new NestingResult();

            // The run index i is also the index passed to GetLayerAt and GetSegmentAt. Both result
            // lists end with repeatCount entries paired by index, and a repeatCount of 0 returns
            // an empty result.
            for (var i = 0; i < repeatCount; i++)
            {
                _printerController.RunNesting();
                
                var nestingResultModel = _printerController.CreateCursor();
                
                var nestingItemModel = _printerController.GetLayerAt(i, nestingResultModel);
                
                var nestingResultViewModel = _printerController.GetSegmentAt(i, nestingResultModel);
                
                nestingItemPathModels.NestingItems.Add(nestingItemModel);
                nestingItemPathModels.NestingSvgs.Add(nestingResultViewModel);
            }
            
            return nestingItemPathModels;
        }
    }
}
