/*
 * Provides ResinBinaryExporter under another type name, adding no members.
 */
using App.ResinBinaryExport;

namespace ProfileDefinitions {
    public class DefaultProfile : ResinBinaryExporter {
    }
}
