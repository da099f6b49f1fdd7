namespace Updates
{
    /// <summary>
    /// The programs whose releases UpdateHelper looks up: the printers' firmware and this program.
    /// </summary>
    public enum UpdateProgram
    {
        Firmware,
        DesktopApp,
    }
}
