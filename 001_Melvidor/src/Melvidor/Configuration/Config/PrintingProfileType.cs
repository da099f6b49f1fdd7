using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Versioning;
using System.Xml.Serialization;
using System;

namespace Melvidor.Configuration.Config
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "https://melvidor.com")]
    public class PrintingProfileType
    {
        private NozzleDiameterType[] nozzleDiameterField;

        private string nameField;

        private string idField;

        private string supportIdField;

        private Double weightField;

        private Double supportWeightField;

        private bool supportWeightFieldSpecified;

        private bool defaultField;

        private bool defaultFieldSpecified;

        private bool isDualField;

        private bool isDualFieldSpecified;

        private bool isMetalField;

        public PrintingProfileType()
        {
            this.isMetalField = false;
        }

        [XmlElement("NozzleDiameter", IsNullable = true)]
        public NozzleDiameterType[] NozzleDiameter
        {
            get
            {
                return this.nozzleDiameterField;
            }
            set
            {
                this.nozzleDiameterField = value;
            }
        }

        [XmlAttribute]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlAttribute]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlAttribute]
        public string supportId
        {
            get
            {
                return this.supportIdField;
            }
            set
            {
                this.supportIdField = value;
            }
        }

        [XmlAttribute]
        public double weight
        {
            get
            {
                return this.weightField;
            }
            set
            {
                this.weightField = value;
            }
        }

        [XmlAttribute]
        public double supportWeight
        {
            get
            {
                return this.supportWeightField;
            }
            set
            {
                this.supportWeightField = value;
            }
        }

        [XmlIgnore]
        public bool supportWeightSpecified
        {
            get
            {
                return this.supportWeightFieldSpecified;
            }
            set
            {
                this.supportWeightFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public bool @default
        {
            get
            {
                return this.defaultField;
            }
            set
            {
                this.defaultField = value;
            }
        }

        [XmlIgnore]
        public bool defaultSpecified
        {
            get
            {
                return this.defaultFieldSpecified;
            }
            set
            {
                this.defaultFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public bool isDual
        {
            get
            {
                return this.isDualField;
            }
            set
            {
                this.isDualField = value;
            }
        }

        [XmlIgnore]
        public bool isDualSpecified
        {
            get
            {
                return this.isDualFieldSpecified;
            }
            set
            {
                this.isDualFieldSpecified = value;
            }
        }

        [DefaultValue(false)]
        [XmlAttribute]
        public bool isMetal
        {
            get
            {
                return this.isMetalField;
            }
            set
            {
                this.isMetalField = value;
            }
        }
    }
}
