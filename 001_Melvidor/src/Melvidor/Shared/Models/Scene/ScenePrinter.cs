/*
 * Describes a printer for a scene: id, maker and model names, model enum, working area, platform
 * size and Zcode type, plus flags for selection, resin, custom printers and the support tab.
 */
using Melvidor.Data.Structs;
using Melvidor.Printers.Enums;

namespace Melvidor.Shared.Models.Scene
{
    public class ScenePrinter
    {
        public string Id { get; set; }
        public string CompanyName { get; set; }
        public string ModelName { get; set; }
        public PrinterModel PrinterModel { get; set; }
        public string WorkingArea { get; set; }
        public bool IsSelected { get; set; }
        public PlatformSize PlatformSize { get; set; }
        public string ZCodeType { get; set; }
        public bool IsResin { get; set; }
        public bool IsCustomPrinter { get; set; }
        public bool SupportTabEnabled { get; set; }
    }
}
