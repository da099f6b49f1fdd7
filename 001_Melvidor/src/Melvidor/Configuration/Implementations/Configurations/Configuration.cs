/*
 * Keeps one lazily created configuration set whose printer elements start as an empty list; the
 * private constructor leaves Instance as the only way to reach it.
 */
using System.Collections.Generic;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Implementations.Configurations
{
    [System.Serializable]
    public class Configuration : Catalog.ConfigurationSet, IConfigurationElement<IPrinter>
    {
        private static readonly System.Lazy<Catalog.ConfigurationSet> Lazy;
        
        /// <summary>
        /// The first read runs the factory set up in the static constructor; every later read
        /// returns that same object.
        /// </summary>
        public static Catalog.ConfigurationSet Instance => Lazy.Value;

        private ICollection<IPrinter> _elements;

        static Configuration()
        {
            Lazy = new System.Lazy<Catalog.ConfigurationSet>(() => new Configuration());
        }

        private Configuration()
        {
            Elements = new List<IPrinter>();
        }
            
        public ICollection<IPrinter> Elements
        {
            get => _elements;
            // Only the constructor assigns the collection, but callers can still add or remove
            // printers through the returned collection.
            private set => _elements = value;
        }

    }
}
