/*
 * Holds a named profile's shell, infill and top and bottom layer counts.
 */
namespace Slicer.Config;

public class PrintSettings3
{
    public string ProfileName;
    public int ShellCount;
    public int InfillPercent;
    public int TopLayers;
    public int BottomLayers;
}
