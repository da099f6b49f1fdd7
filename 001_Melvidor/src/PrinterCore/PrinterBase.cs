/*
 * Describes a printer as a set of abstract readings and settings (temperatures, speeds, layer
 * data, positions, timing and error code) that each subclass must supply. Many of them return
 * ToolchangeStage or ContourType values. The only state held here is the Configuration passed to
 * the constructor, which subclasses can read but cannot reassign.
 */
namespace PrinterCore;

using Printing.Enums;
using Printing.Toolchange;
using Melvidor.Configuration;

public abstract class PrinterBase {
    protected readonly Configuration Configuration;

    public abstract ToolchangeStage GetBedTargetTemperature();
    public abstract ToolchangeStage GetBedCurrentTemperature();
    public abstract ToolchangeStage GetFanSpeed();
    public abstract ToolchangeStage GetNozzleTargetTemperature();
    public abstract int GetLayerCount();
    public abstract ToolchangeStage GetPrintSpeed();
    public abstract ToolchangeStage GetChamberTemperature();
    public abstract ToolchangeStage GetOtherGarbageSideStage();
    public abstract ToolchangeStage GetMotorState();
    public abstract float GetLayerHeight();
    public abstract float GetPurgeLength();
    public abstract float GetRetractDistance();
    public abstract ContourType GetPrintBounds();
    public abstract ContourType GetHomePosition();
    public abstract int GetProgressValue();
    public abstract int GetElapsedSeconds();
    public abstract int GetRemainingSeconds();
    /// <summary>
    /// Unlike the other readings, this one is a read-only property rather than a method.
    /// </summary>
    public abstract int ExtruderTemperature { get; }
    public abstract int GetStepCount();
    public abstract int GetErrorCode();


    protected PrinterBase(Configuration a) {
        Configuration = a;
    }
}
