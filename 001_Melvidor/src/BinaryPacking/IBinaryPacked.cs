/*
 * Contract for a versioned, labelled item that converts to and from byte arrays, reports its
 * validity and flags, and converts into a GCodeCommand.
 */
using PrintLayout;
using Naming.Models;

namespace BinaryPacking
{
    public interface IBinaryPacked
    {
        byte Version { get; }
        string Label { get; }
        uint Length { get; set; }
        bool IsValid { get; }
        byte[] ToBytes(bool includeHeader);
        bool FromBytes(byte[] data);
        byte GetFlags();
        byte ComputeFlags(bool first, bool second);
        GCodeCommand Convert(PrintDimensions dimensions, bool relative);
    }
}
