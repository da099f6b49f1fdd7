/*
 * Infill pattern option that carries nothing beyond GuiElement's id, name and default flag.
 */
using System;

namespace Melvidor.Configuration.Implementations.Configurations
{
    using fSuite;
    using Interfaces.Configurations;

    [Serializable]
    public class InfillPattern : GuiElement, IInfillPattern
    {
        public InfillPattern(string nameId)
            : base(nameId)
        {
        }

        public InfillPattern(string id, string name)
            : base(id, name)
        {
        }

        public InfillPattern(string id, string name, bool isDefault)
            : base(id, name, isDefault)
        {
        }

        /// <summary>
        /// Returns Id, so anything that formats this object shows the id rather than Name.
        /// </summary>
        public override string ToString()
        {
            return this.Id;
        }
    }
}
