/*
 * Base for GUI choices that also hold child choices of type T in Elements; NozzleDiameter, for
 * example, holds layer thicknesses.
 */
using System;
using System.Collections.Generic;

namespace Melvidor.Configuration.Implementations.Configurations
{
    using Interfaces.Configurations;

    [Serializable]
    public abstract class ConfigurationElement<T> : GuiElement, IConfigurationElement<T>
    {
        protected ConfigurationElement(string nameId)
            : this(nameId, nameId)
        {
        }

        protected ConfigurationElement(string id, string name)
            : this(id, name, false)
        {
        }

        protected ConfigurationElement(string id, string name, bool isDefault)
            : base(id, name, isDefault)
        {
            this.Elements = new List<T>();
        }

        /// <summary>
        /// Starts empty. Callers fill this same collection, since the private setter stops it being
        /// replaced.
        /// </summary>
        public ICollection<T> Elements { get; private set; }
    }
}
