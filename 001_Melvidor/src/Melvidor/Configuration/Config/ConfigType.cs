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
    [XmlRoot("Configuration", Namespace = "https://melvidor.com", IsNullable = true)]
    public class ConfigType
    {
        private PrinterType[] printerField;

        private FormulasType[] formulasField;

        [XmlElement("Printer", IsNullable = true)]
        public PrinterType[] Printer
        {
            get
            {
                return this.printerField;
            }
            set
            {
                this.printerField = value;
            }
        }

        [XmlElement("Formulas")]
        public FormulasType[] Formulas
        {
            get
            {
                return this.formulasField;
            }
            set
            {
                this.formulasField = value;
            }
        }
    }
}
