namespace Melvidor.Configuration.Config {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://melvidor.com")]
    public class ConfigDataTypeFactors {
        
        private float? sL_ContourField;
        
        private float? sL_InnerContourField;
        
        private float? vDTField;
        
        private float? vDBField;
        
        private float? vT_InfillField;
        
        private float? vT_SmallField;
        
        private float? vB_InfillField;
        
        private float? vB_SmallField;
        
        private float? vsField;
        
        private float? iV_InfillField;
        
        private float? fL_ContourField;
        
        private float? fL_InfillField;
        
        private float? fL_SupportField;
        
        private float? sbField;
        
        private float? sgField;
        
        private float? ssField;
        
        private float? sBTField;
        
        private float? brField;
        
        private float? flowField;
        

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SL_Contour {
            get {
                return this.sL_ContourField;
            }
            set {
                this.sL_ContourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SL_InnerContour {
            get {
                return this.sL_InnerContourField;
            }
            set {
                this.sL_InnerContourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDT {
            get {
                return this.vDTField;
            }
            set {
                this.vDTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VDB {
            get {
                return this.vDBField;
            }
            set {
                this.vDBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VT_Infill {
            get {
                return this.vT_InfillField;
            }
            set {
                this.vT_InfillField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VT_Small {
            get {
                return this.vT_SmallField;
            }
            set {
                this.vT_SmallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VB_Infill {
            get {
                return this.vB_InfillField;
            }
            set {
                this.vB_InfillField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VB_Small {
            get {
                return this.vB_SmallField;
            }
            set {
                this.vB_SmallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? VS {
            get {
                return this.vsField;
            }
            set {
                this.vsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? IV_Infill {
            get {
                return this.iV_InfillField;
            }
            set {
                this.iV_InfillField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? FL_Contour {
            get {
                return this.fL_ContourField;
            }
            set {
                this.fL_ContourField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? FL_Infill {
            get {
                return this.fL_InfillField;
            }
            set {
                this.fL_InfillField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? FL_Support {
            get {
                return this.fL_SupportField;
            }
            set {
                this.fL_SupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SB {
            get {
                return this.sbField;
            }
            set {
                this.sbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SG {
            get {
                return this.sgField;
            }
            set {
                this.sgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SS {
            get {
                return this.ssField;
            }
            set {
                this.ssField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? SBT {
            get {
                return this.sBTField;
            }
            set {
                this.sBTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? BR {
            get {
                return this.brField;
            }
            set {
                this.brField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public float? Flow {
            get {
                return this.flowField;
            }
            set {
                this.flowField = value;
            }
        }
    }
}
