/*
 * Reuses BinaryZipFileStorage unchanged, with the same header-then-zip layout.
 */
using BinaryZipStorage;

namespace LegacyBinaryZipStorage
{
    public class LegacyBinaryZipFileStorage : BinaryZipFileStorage
    {
    }
}
