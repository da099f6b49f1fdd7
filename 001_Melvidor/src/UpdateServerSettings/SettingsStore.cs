/*
 * Holds the two strings that ConfigLoader passes to the API client base: Primary as the first
 * constructor argument and Secondary as the second.
 */
namespace UpdateServerSettings
{
    public class SettingsStore
    {
        public string Primary
        {
            get { return primary; }
            set { primary = value; }
        }
        private string primary;
        public string Secondary
        {
            get { return secondary; }
            set { secondary = value; }
        }
        private string secondary;
    }
}
