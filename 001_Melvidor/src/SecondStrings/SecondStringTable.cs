/*
 * Defines a string table with two confirmation messages. Key 0 holds the same text as key 0 of the
 * default table.
 */
using Localization;

namespace SecondStrings
{
    public class SecondStringTable : StringTable
    {
        public SecondStringTable()
        {
            GetEntries()[0] = "Another Installation is running for its duration. Do you really want to override existing installation?";
            GetEntries()[1] = "Tekkno Group is running for its duration. Do you want to terminate the active installation and then start the new one?";
        }
    }
}
