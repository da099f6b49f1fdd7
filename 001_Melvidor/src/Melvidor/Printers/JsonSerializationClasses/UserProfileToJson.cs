/*
 * Holds a profile name, material and modification time as plain string properties; the time stays
 * text, unparsed and unchecked for format.
 */
namespace Melvidor.Printers.JsonSerializationClasses
{
    public class UserProfileToJson
    {
        public string Name { get => name; set => name = value; }
        private string name;
        public string Material { get => material; set => material = value; }
        private string material;
        public string LastModificationTime { get => lastModificationTime; set => lastModificationTime = value; }
        private string lastModificationTime;
    }
}
