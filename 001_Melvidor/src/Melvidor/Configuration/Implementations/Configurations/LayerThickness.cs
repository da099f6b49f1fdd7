/*
 * Layer thickness option whose child Elements are qualities and whose leading id number is read as
 * hundredths.
 */
using System;

using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Implementations.Configurations
{
    [Serializable]
    public class LayerThickness : ConfigurationElement<IQuality>, ILayerThickness
    {
        public LayerThickness(string nameId)
            : base(nameId)
        {
        }

        public LayerThickness(string id, string name)
            : base(id, name)
        {
        }

        public LayerThickness(string id, string name, bool isDefault)
            : base(id, name, isDefault)
        {
        }

        /// <summary>
        /// Divides the id's leading number by 100: id "10" gives 0.1 and "25_a" gives 0.25. An
        /// unparsable id gives 0.
        /// </summary>
        public float ToFloat()
        {
            return ((float)(this.ToByte()) / 100);
        }

        /// <summary>
        /// Divides by a further 10, so id "25" gives 0.025.
        /// </summary>
        public float ToResinFloat()
        {
            return this.ToFloat() / 10.0F;
        }

        public override string ToString()
        {
            return this.Id;
        }
    }
}
