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
    public class FormulasType
    {

        private FormulaType[] formulaField;

        private string printerNameField;

        [XmlElement("Formula", IsNullable = true)]
        public FormulaType[] Formula
        {
            get
            {
                return this.formulaField;
            }
            set
            {
                this.formulaField = value;
            }
        }

        [XmlAttribute]
        public string printerName
        {
            get
            {
                return this.printerNameField;
            }
            set
            {
                this.printerNameField = value;
            }
        }
    }
}
