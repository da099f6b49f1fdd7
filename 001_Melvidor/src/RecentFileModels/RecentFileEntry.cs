/*
 * Pairs a recent file's path with its description; both setters are private, so the constructor
 * alone fixes each value.
 */
namespace RecentFileModels {
    public class RecentFileEntry {
        private string _path;

        public string Path {
            get {
                return _path;
            }
            private set {
                _path = value;
            }
        }

        public string GetDescription() {
            return _description;
        }

        private void SetDescription(string description) {
            _description = description;
        }

        private string _description;

        public RecentFileEntry(string path, string description) {
            Path = path;
            SetDescription(description);
        }
    }
}
