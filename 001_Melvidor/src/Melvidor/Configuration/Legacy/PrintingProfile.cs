/*
 * Models a printing profile as a configuration element whose children are layer thicknesses,
 * adding a short name, a weight and an optional support id and weight. These values are set only
 * through the constructor overloads, and ToString returns the Id.
 */
using System;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Legacy
{
    [Serializable]
    public class PrintingProfile : ConfigurationElement<ILayerThickness>, IPrintingProfile
    {
        public PrintingProfile(string nameId) : base(nameId) { }
        public PrintingProfile(string id, string name) : base(id, name) { }
        /// <summary>
        /// Passes false for isDefault, so a profile built with only a weight is never the default.
        /// </summary>
        public PrintingProfile(string id, string name, double weight) : base(id, name, false) { this.Weight = weight; }
        public PrintingProfile(string id, string name, double weight, bool isDefault) : base(id, name, isDefault) { this.Weight = weight; }
        public PrintingProfile(string id, string name, string shortName, double weight, bool isDefault) : base(id, name, isDefault) {
            this.ShortName = shortName;
            this.Weight = weight;
        }
        /// <summary>
        /// This overload sets support data but leaves ShortName null.
        /// </summary>
        public PrintingProfile(string id, string name, double weight, string supportId, double supportWeight, bool isDefault) : base(id, name, isDefault) {
            this.Weight = weight;
            this.SupportId = supportId;
            this.SupportWeight = supportWeight;
        }
        /// <summary>
        /// Private setters keep these values fixed after construction; any value a constructor
        /// skips keeps its default of null or 0.
        /// </summary>
        public string ShortName { get; private set; }
        public double Weight { get; private set; }
        public string SupportId { get; private set; }
        public double SupportWeight { get; private set; }

        public override string ToString()
        {
            return this.Id;
        }
    }
}
