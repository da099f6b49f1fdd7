/*
 * Asynchronously turns drawing sheets on a platform into a NestingResult; spacing defaults to 5 on
 * both axes, with 4 rotation steps and 5 iterations.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Nesting;
using SheetDrawing;
using Melvidor.Data.Structs;

namespace ImageExport
{
    public interface IImageExporter
    {
        Task<NestingResult> ExportImageAsync(PlatformSize platformSize, List<DrawingSheet> sheets, double spacingX = 5d, double spacingY = 5d, int rotationSteps = 4, int iterations = 5);
    }
}
