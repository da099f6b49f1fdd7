/*
 * Declares calls that apply per-layer print settings and open a source file.
 */
namespace PrintSettingsApi
{
    public interface IPrintSettingsApi
    {
        /// <summary>
        /// Only `layer` must be passed, and it may still be null. Every other setting defaults to
        /// null, and `moveType` defaults to `Unknown`.
        /// </summary>
        void ApplyPrintSettings(
            int? layer,
            double? x = null,
            double? y = null,
            double? z = null,
            int? feedRate = null,
            double? extrusion = null,
            wYga7BePBX0XcTClouK.MoveType moveType = wYga7BePBX0XcTClouK.MoveType.Unknown,
            int? extruder = null,
            double? width = null,
            double? height = null,
            double? flow = null,
            byte? fanSpeed = null,
            int? temperature = null);

        /// <summary>
        /// One overload takes a path string and the other takes a `CNGN6bwtkExFN73w5KW.SourceFile`
        /// object.
        /// </summary>
        void OpenFile(string path);

        void OpenFile(CNGN6bwtkExFN73w5KW.SourceFile file);
    }
}
