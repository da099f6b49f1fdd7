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
    public class QualityType
    {
        private InfillType[] infillField;

        private string nameField;

        private string idField;

        private bool defaultField;

        private bool defaultFieldSpecified;

        [XmlElement("Infill", IsNullable = true)]
        public InfillType[] Infill
        {
            get
            {
                return this.infillField;
            }
            set
            {
                this.infillField = value;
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
    }
}
