/*
 * Infill option that can point to either a regular Configuration or a ResinConfiguration. The two
 * longest constructors each store the one they are given and create a new instance of the other,
 * so both are non-null. The shorter constructors leave both null.
 */
using System;

namespace Melvidor.Configuration.Implementations.Configurations
{
    using Interfaces.Configurations;

    [Serializable]
    public class Infill : GuiElement, IInfill
    {
        /// <summary>
        /// The setters are internal, so only code in this assembly can reattach a configuration
        /// after construction.
        /// </summary>
        public Melvidor.Configuration.Configuration Configuration { get; internal set; }

        public ResinConfiguration ResinConfiguration { get; internal set; }

        public Infill(string nameId)
            : base(nameId)
        {
        }

        public Infill(string id, string name)
            : base(id, name)
        {
        }

        public Infill(string id, string name, bool isDefault)
            : base(id, name, isDefault)
        {
        }

        public Infill(string id, string name, bool isDefault, Melvidor.Configuration.Configuration configuration)
            : base(id, name, isDefault)
        {
            this.Configuration = configuration;
            this.ResinConfiguration = new ResinConfiguration();
        }

        public Infill(string id, string name, bool isDefault, ResinConfiguration resinConfiguration)
            : base(id, name, isDefault)
        {
            this.ResinConfiguration = resinConfiguration;
            this.Configuration = new Melvidor.Configuration.Configuration();
        }

        /// <summary>
        /// Returns Id, not Name, so lists and string formatting show the id.
        /// </summary>
        public override string ToString()
        {
            return this.Id;
        }
    }
}
