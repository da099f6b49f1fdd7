/*
 * Nozzle diameter option whose child Elements are the layer thicknesses it supports.
 */
using System;

namespace Melvidor.Configuration.Implementations.Configurations
{
    using Interfaces.Configurations;

    [Serializable]
    public class NozzleDiameter : ConfigurationElement<ILayerThickness>, INozzleDiameter
    {
        public NozzleDiameter(string nameId)
            : base(nameId)
        {
        }

        public NozzleDiameter(string id, string name)
            : base(id, name)
        {
        }

        public NozzleDiameter(string id, string name, bool isDefault)
            : base(id, name, isDefault)
        {
        }

        /// <summary>
        /// Reads the id's leading number as hundredths: id "40" gives 0.4 and "60_x" gives 0.6. An
        /// unparsable id gives 0.
        /// </summary>
        public float ToFloat()
        {
            return (this.ToByte() / 100.0F);
        }

        public override string ToString()
        {
            return this.Id;
        }
    }
}
