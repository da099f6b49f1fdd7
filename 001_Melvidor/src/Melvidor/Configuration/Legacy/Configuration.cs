/*
 * Provides one lazily created legacy configuration whose element collection holds printers and
 * starts empty. Callers reach it through Instance, typed as the base class, so they must cast to
 * see Elements.
 */
using System;
using System.Collections.Generic;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Legacy
{
    [Serializable]
    public class Configuration : LegacyConfiguration, IConfigurationElement<IPrinter>
    {
        #region Singleton
        // Singleton instance.
        private static readonly Lazy<LegacyConfiguration> Lazy = new Lazy<LegacyConfiguration>(() => new Configuration());

        public static LegacyConfiguration Instance => Lazy.Value;

        private Configuration()
        {
            Elements = new List<IPrinter>();
        }

        #endregion

        public ICollection<IPrinter> Elements { get; private set; }
    }
}
