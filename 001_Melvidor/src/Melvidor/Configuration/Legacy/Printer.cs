/*
 * Models a printer as a configuration element whose children are printing profiles. Each
 * constructor only forwards id, name and default flag to the base, and ToString returns the Id.
 */
using System;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Legacy
{
    [Serializable]
    public class Printer : ConfigurationElement<IPrintingProfile>, IPrinter
    {
        public Printer(string nameId) : base(nameId) { }
        public Printer(string id, string name) : base(id, name) { }

        public Printer(string id, string name, bool isDefault) : base(id, name, isDefault)
        {
        }

        public override string ToString()
        {
            return this.Id;
        }     
    }
}
