/*
 * Holds the descriptive metadata of a ZCodeX print job as get/set properties over private backing
 * fields, and implements IPrinterInfo. No property validates, converts or derives its value, so
 * each getter returns exactly what was last assigned, or the type's default if nothing was.
 * ToString builds a multi-line, tab-indented summary from a fixed subset of these values, then
 * appends each material's own text. The print id, GUID, layer data, material totals, timestamp and
 * resin metadata are stored but left out of that summary.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Melvidor.Printers.Enums;
using PrintHeaders;

#endregion

namespace Melvidor.ZCode.Implementation.ZCodex;

/// <summary>
///     Metadata description of ZCodeX model.
/// </summary>
public class ZCodeX2Metadata : IPrinterInfo
{
    #region Private Variables

    private string printId;

    private string zcodexVersion;

    private string softwareVersion;

    private string minFirmwareVersion;

    /// <summary>
    /// An enum value; when concatenated in ToString it prints as its member name, or as its number
    /// if no member matches.
    /// </summary>
    private HardwareVersion printerModelEnumId;

    private string printerName;

    /// <summary>
    /// ToString walks this array in index order and appends each element's text after a spacer
    /// line.
    /// </summary>
    private MaterialX2[] materials;

    private int heatbedTemperature;

    private int chamberTemperature;

    private int commandCount;

    private int printTime;

    /// <summary>
    /// ToString formats this with four decimal places in the current culture, so 0.4 prints as
    /// 0.4000.
    /// </summary>
    private float nozzleDiameter;

    private PrintBoundingBox printBoundingBox;

    private string _guid;

    private float layerThickness;

    private double totalMaterialVolumeUsed;

    private double totalMaterialWeightUsed;

    /// <summary>
    /// Kept independently of layerThickness and the materials; nothing here computes one from
    /// another.
    /// </summary>
    private int totalLayersCount;

    private string timestamp;

    private ConfigData _resinMetadata;

    #endregion

    #region Public Properties

    public string PrintId
    {
        get { return printId; }
        set { printId = value; }
    }

    /// <summary>
    ///     Zcodex file specification version.
    ///     Used to recognize Product version.
    /// </summary>
    public string ZCodexVersion
    {
        get { return zcodexVersion; }
        set { zcodexVersion = value; }
    }

    public string SoftwareVersion
    {
        get { return softwareVersion; }
        set { softwareVersion = value; }
    }

    public string MinFirmwareVersion
    {
        get { return minFirmwareVersion; }
        set { minFirmwareVersion = value; }
    }

    public HardwareVersion PrinterModelEnumId
    {
        get { return printerModelEnumId; }
        set { printerModelEnumId = value; }
    }

    public string PrinterName
    {
        get { return printerName; }
        set { printerName = value; }
    }

    public MaterialX2[] Materials
    {
        get { return materials; }
        set { materials = value; }
    }

    public int HeatbedTemperature
    {
        get { return heatbedTemperature; }
        set { heatbedTemperature = value; }
    }

    public int ChamberTemperature
    {
        get { return chamberTemperature; }
        set { chamberTemperature = value; }
    }

    public int CommandCount
    {
        get { return commandCount; }
        set { commandCount = value; }
    }

    public int PrintTime
    {
        get { return printTime; }
        set { printTime = value; }
    }

    public float NozzleDiameter
    {
        get { return nozzleDiameter; }
        set { nozzleDiameter = value; }
    }

    public PrintBoundingBox PrintBoundingBox
    {
        get { return printBoundingBox; }
        set { printBoundingBox = value; }
    }

    /// <summary>
    ///     Id of printing project.
    /// </summary>
    public string Guid
    {
        get { return _guid; }
        set { _guid = value; }
    }

    /// <summary>
    ///     Height of the individual layers.
    /// </summary>
    public float LayerThickness
    {
        get { return layerThickness; }
        set { layerThickness = value; }
    }

    /// <summary>
    ///     Value of total volume used in cm³.
    /// </summary>
    public double TotalMaterialVolumeUsed
    {
        get { return totalMaterialVolumeUsed; }
        set { totalMaterialVolumeUsed = value; }
    }

    /// <summary>
    ///     Value in gram.
    /// </summary>
    public double TotalMaterialWeightUsed
    {
        get { return totalMaterialWeightUsed; }
        set { totalMaterialWeightUsed = value; }
    }

    public int TotalLayersCount
    {
        get { return totalLayersCount; }
        set { totalLayersCount = value; }
    }

    public string Timestamp
    {
        get { return timestamp; }
        set { timestamp = value; }
    }

    public ConfigData ResinMetadata
    {
        get { return _resinMetadata; }
        set { _resinMetadata = value; }
    }

    #endregion

    #region Public Methods

    public override string ToString()
    {
        // Entries stay in this fixed order and each begins with a tab, so the general fields print
        // as an indented block ahead of any materials.
        var infoList = new List<string>
        {
            //general info
            "	ZCodexVersion: " + ZCodexVersion,
            "	SoftwareVersion: " + SoftwareVersion,
            "	MinFirmwareVersion: " + MinFirmwareVersion,
            "	PrinterModelEnumId: " + PrinterModelEnumId,
            "	PrinterName: " + PrinterName,

            //heatbeds and chambers
            "	HeatbedTemperature: " + HeatbedTemperature,
            "	ChamberTemperature: " + ChamberTemperature,
            "	CommandCount: " + CommandCount,
            "	PrintTime: " + PrintTime,
            "	NozzleDiameter: " + NozzleDiameter.ToString("F4"),
        };

        foreach (var material in Materials)
        {
            // Adds a four-space spacer line before each material, so every material's text starts
            // after a visual break.
            infoList.Add("    ");
            infoList.Add(material.ToString());
        }

        // Joins with a bare "\n" rather than the platform newline and adds no trailing newline.
        // With two materials, the ten general lines plus a spacer and a text entry per material
        // give fourteen joined entries.
        return string.Join("\n", infoList);
    }

    #endregion
}
