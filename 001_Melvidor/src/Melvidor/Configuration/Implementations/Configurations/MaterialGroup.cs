/*
 * Material group option that adds nothing to GuiElement except a ToString that returns the Id,
 * which is what list controls show.
 */
using System;

namespace Melvidor.Configuration.Implementations.Configurations
{
    using Materials;
    using Interfaces.Configurations;

    [Serializable]
    public class MaterialGroup : GuiElement, IMaterialGroup
    {
        public MaterialGroup(string id, string name, bool isDefault)
            : base(id, name, isDefault)
        {
        }

        public override string ToString()
        {
            return this.Id;
        }
    }
}
