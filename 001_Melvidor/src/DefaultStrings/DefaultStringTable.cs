/*
 * Defines a string table whose constructor fills in a single confirmation message under key 0.
 */
using Localization;

namespace DefaultStrings
{
    public class DefaultStringTable : StringTable
    {
        public DefaultStringTable()
        {
            GetEntries()[0] = "Another Installation is running for its duration. Do you really want to override existing installation?";
        }
    }
}
