/*
 * Base for selectable GUI options that holds an id, a display name and a default flag, all fixed
 * at construction, and can read the id as a number.
 */
using System;
using System.Linq;

namespace Melvidor.Configuration.Implementations.Configurations
{
    using Interfaces.Configurations;

    [Serializable]
    public abstract class GuiElement : IGuiElement
    {
        protected GuiElement(string nameId)
            : this(nameId, nameId, false)
        {
        }

        protected GuiElement(string id, string name)
            : this(id, name, false)
        {
        }

        protected GuiElement(string id, string name, bool isDefault)
        {
            this.Id = id;
            this.Name = name;
            this.IsDefault = isDefault;
        }

        public string Id { get; private set; }

        public string Name { get; private set; }

        public bool IsDefault { get; private set; }

        /// <summary>
        /// When Id does not parse as an int (null, text or out of range), TryParse leaves result at
        /// 0, so 0 is returned instead of an exception.
        /// </summary>
        public int ToInt()
        {
            int result;
            int.TryParse(Id, out result);

            return result;
        }

        /// <summary>
        /// Only the text before the first underscore is parsed: "40_x" gives 40, while "300" or
        /// "abc" give 0. A null Id throws on Split.
        /// </summary>
        public byte ToByte()
        {
            byte result;
            byte.TryParse(Id.Split('_').First(), out result);

            return result;
        }
    }
}
