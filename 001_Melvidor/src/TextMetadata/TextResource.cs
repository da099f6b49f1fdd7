/*
 * Wraps a string as a chunk under a fixed string-table name and stores it as UTF-8 bytes. The
 * _name field holds the text itself, not the chunk name.
 */
using System.Windows.Forms;
namespace TextMetadata
{
    public class TextResource : Chunks.IChunk
    {
        string _name;
        public string Name { get { return StringResources.StringTable.GetMessage(87174); } }

        public string GetText()
        {
            return _name;
        }

        public void SetText(string name)
        {
            _name = name;
        }

        public TextResource()
        {
        }

        public TextResource(string name)
        {

			_name = name;

        }

        public byte[] ToBytes()
        {
            // GetBytes throws on a null string, so the text has to be set first through SetText,
            // FromBytes or the string constructor.
            return System.Text.Encoding.UTF8.GetBytes(GetText());
        }

        public void FromBytes(byte[] array)
        {
            _name = System.Text.Encoding.UTF8.GetString(array);
        }
    }
}
