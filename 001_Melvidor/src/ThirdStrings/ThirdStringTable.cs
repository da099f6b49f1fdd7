/*
 * Defines a string table with a short confirmation under key 0 and, under key 1, a two-sentence
 * message split by a newline.
 */
using Localization;

namespace ThirdStrings
{
    public class ThirdStringTable : StringTable
    {
        public ThirdStringTable()
        {
            GetEntries()[0] = "Are you sure?";
            GetEntries()[1] = "Tekkno Group is running for its duration now. Starting the new one is not possible yet." +
                               "\nPlease, let the running installation be finished or terminate the active installation and run the new one.";
        }
    }
}
