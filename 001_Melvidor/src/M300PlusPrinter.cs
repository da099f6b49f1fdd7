/*
 * Describes the M300Plus printer model to the rest of the application: fixed model names, image
 * paths, a 1000-unit print area, network support, a heated bed and a feature set. It also hands
 * out its settings objects and slicing planner. Every value is set once in the constructor and
 * only read afterwards, except the Id, which is filled in on first read.
 */
using System;
using Melvidor.Configuration;
using Melvidor.Printers.Core;
using Melvidor.Printers.Enums;
using Melvidor.Printers.Implementation.Printers.M300Plus;
using Melvidor.Printers.Implementation.Printers.M300Plus.GCUtils;
using Melvidor.Printers.Interfaces;
using Melvidor.Printers.Interfaces.Printers;
using Configuration = Melvidor.Configuration.Configuration;

public class M300PlusPrinter : Printer
{
    private Guid _id;
    private readonly HardwareVersion _hardwareVersion;
    private readonly PrintArea _platformSize;
    private readonly ExposureSource _platform;
    private readonly MachineSettings _preheatSettings;
    private readonly FeatureFlags _features;
    private readonly bool _hasHeatedBed;

    /// <summary>
    /// The first read swaps the empty Guid set by the constructor for the fixed Guid and stores it
    /// in _id, so later reads skip the parse; any other non-empty value already in _id is returned
    /// unchanged.
    /// </summary>
    public override Guid Id => _id =
                                   _id == Guid.Empty
                                       ? new Guid(
                                           "1b7302534ac2493a8109b35634660fc5"
                                       )
                                       : _id;

    public override HardwareVersion HardwareVersion => _hardwareVersion;
    public override PrintArea GetMotionLimits() => _platformSize;

    public override string Model => "M300Plus";
    public override PrinterModel PrinterModel => PrinterModel.M300Plus;
    public override string ImageUrl => "M300Plus/imgs/M300Plus.png";
    public override string GetImageUrl() =>
        "M300Plus";
    public override string BigImageUrl => "M300Plus/printer_big.png";

    public override ExposureSource GetHardwareProfile() => _platform;
    public override PrintSettings CreatePrintSettings() => new M300PlusPrintingSettings();
    public override MachineSettings GetMaterialProfile() => _preheatSettings;
    public override ZCodeType ZCodeType => ZCodeType.ZCodeX2;

    /// <summary>
    /// Each call builds a new GCUtils planner over the given layer data and configuration, so
    /// planners are not shared between jobs.
    /// </summary>
    public override ExtruderPlanner CreateSliceJob(LayerBase sr, Configuration config) =>
        new GCUtils(sr, config);

    public override FeatureFlags GetFeatures() => _features;
    public override bool HasHeatedBed() => _hasHeatedBed;

    public override bool IsNetworkEnabled() => true;
    /// <summary>
    /// Adds a fixed offset of about 2.02 to PlatformSize.Y.
    /// </summary>
    public override double GetBedOffset() => PlatformSize.Y + 2.0199999809265137;

    /// <summary>
    /// The Id is left empty on purpose so the Id getter fills it with the fixed Guid on first
    /// access.
    /// </summary>
    public M300PlusPrinter()
    {
        _id = Guid.Empty;
        _hardwareVersion = HardwareVersion.M300Plus_V01;
        _platformSize = new PrintArea
        {
            X = 1000,
            Y = 1000,
            Z = 1000,
            BoundaryX = 0,
            Radial = 1000
        };
        _platform = new DefaultPrinterDefaults();
        _preheatSettings = new M300PlusPreheatSettings();
        _features = new FeatureFlags
        {
            CanUseMachineZipInfo = true,
            CanUseSeparateFileForThumbnails = true,
            IsLegacyFormat = false
        };
        _hasHeatedBed = true;
    }
}
