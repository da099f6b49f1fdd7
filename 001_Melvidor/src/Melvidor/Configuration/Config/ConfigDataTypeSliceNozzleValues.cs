namespace Melvidor.Configuration.Config {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeSliceNozzleValues {
        
        private float? sliceThicknessField;
        
        private float? nozzleDiameterField;
        

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SliceThickness {
            get {
                return this.sliceThicknessField;
            }
            set {
                this.sliceThicknessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? NozzleDiameter {
            get {
                return this.nozzleDiameterField;
            }
            set {
                this.nozzleDiameterField = value;
            }
        }
    }
}
