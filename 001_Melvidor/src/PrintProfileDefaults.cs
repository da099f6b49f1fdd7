/// <summary>
/// The constructor fills slots 0 and 1 of what EGL2d0AcwX returns with template strings.
/// </summary>
public class PrintProfileDefaults : PrinterProfileBase
{
	public PrintProfileDefaults()
	{
		EGL2d0AcwX()[0] = GCodeResources.GCodeTemplates.zp76GhknG1a(31158);
		EGL2d0AcwX()[1] = GCodeResources.GCodeTemplates.zp76GhknG1a(31170);
	}
}
