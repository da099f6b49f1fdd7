/*
 * Extension method that narrows a list of discovered devices to a single printer model by exact
 * match on DeviceType. Each call builds a new list and leaves the input unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Cloud.Folders;
using Melvidor.Printers.Enums;

namespace PrinterFilters
{
    public static class PrinterFilter
    {
        public static List<DeviceDetails2> FilterByModel(this List<DeviceDetails2> services, PrinterModel model)
        {
            switch (model)
            {
// The comparison is case-sensitive, so a device reporting "m200+" is not returned for M200Plus.
case PrinterModel.M200Plus:
                    return services.Where(d => d.DeviceType == "M200+").ToList();
                case PrinterModel.M300Plus:
                    return services.Where(d => d.DeviceType == "M300+").ToList();
                case PrinterModel.M300Dual:
                    return services.Where(d => d.DeviceType == "M300x2").ToList();
                case PrinterModel.Endureal:
                    return services.Where(d => d.DeviceType == "[NG]").ToList();
                case PrinterModel.Inkspire2:
                    return services.Where(d => d.DeviceType == "Inkspire 2").ToList();
                case PrinterModel.Inkspire2Clinical:
                    return services.Where(d => d.DeviceType == "Inkspire 2(C)").ToList();
                case PrinterModel.ActiveceraM:
                    return services.Where(d => d.DeviceType == "AceraM").ToList();
                                
                // Models with no mapped DeviceType get an empty list rather than the unfiltered
                // input, so callers see no devices for them.
                default:
                    return new List<DeviceDetails2>();
            }
        }
    }
}
