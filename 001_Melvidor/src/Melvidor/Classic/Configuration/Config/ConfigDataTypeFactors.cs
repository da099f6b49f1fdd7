/*
 * Holds nineteen optional float settings that XmlSerializer reads from and writes to XML child
 * elements in the type's own namespace. Each public property is a plain get/set over a private
 * nullable field, with no validation, conversion or shared state, so whatever value the XML or the
 * calling code supplies is stored unchanged. A null means the value was absent or nil in the XML,
 * and code reading this object has to decide what null stands for. Five properties carry explicit
 * element names, so their XML names differ from their C# names.
 */
using System;
using System.Xml.Serialization;
using Melvidor.Classic;

namespace Melvidor.Classic.Configuration.Config
{
    /// <summary>
    /// The Serializable attribute lets field-based runtime serializers capture the private fields,
    /// so renaming a field changes that stored form. The XmlType attribute makes the type
    /// anonymous, so it has no named schema type and appears only inline under its parent element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeFactors
    {

        /// <summary>
        /// Fields start as null. XmlSerializer leaves a field null when its element is missing from
        /// the input, so after loading, an absent element and an explicitly nil one cannot be told
        /// apart.
        /// </summary>
        private float? sL_ContourField;

        private float? vD_InfillField;

        private float? vT_InfillField;

        private float? vT_ContourField;

        private float? vT_SmallField;

        private float? vB_InfillField;

        private float? vB_SecondContourField;

        private float? vsField;

        private float? iV_InfillField;

        private float? iV_ContourField;

        private float? fL_ContourField;

        private float? fL_InfillField;

        private float? fL_SupportField;

        private float? fL_SpaceFactorField;

        private float? sbField;

        private float? sgField;

        private float? siField;

        private float? brField;

        private float? flowField;

        /// <summary>
        /// IsNullable = true makes XmlSerializer write a null value as an empty element marked
        /// xsi:nil instead of leaving it out, so every element appears on output. With no explicit
        /// name the element is called SL_Contour, the same as the property, so renaming the
        /// property changes the XML it accepts.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? SL_Contour
        {
            get
            {
                return this.sL_ContourField;
            }
            set
            {
                // The setter accepts any float, including NaN, infinities and negatives; no range
                // is enforced here.
                this.sL_ContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VD_Infill
        {
            get
            {
                return this.vD_InfillField;
            }
            set
            {
                this.vD_InfillField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VT_Infill
        {
            get
            {
                return this.vT_InfillField;
            }
            set
            {
                this.vT_InfillField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VT_Contour
        {
            get
            {
                return this.vT_ContourField;
            }
            set
            {
                this.vT_ContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VT_Small
        {
            get
            {
                return this.vT_SmallField;
            }
            set
            {
                this.vT_SmallField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VB_Infill
        {
            get
            {
                return this.vB_InfillField;
            }
            set
            {
                this.vB_InfillField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? VB_SecondContour
        {
            get
            {
                return this.vB_SecondContourField;
            }
            set
            {
                this.vB_SecondContourField = value;
            }
        }

        /// <summary>
        /// The explicit name VS separates the C# name from the XML. Renaming VerticalSpeed keeps
        /// files compatible, but changing the string breaks reading of existing files: their VS
        /// elements would then be skipped and leave this property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VS", IsNullable = true)]
        public float? VerticalSpeed
        {
            get
            {
                return this.vsField;
            }
            set
            {
                this.vsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? IV_Infill
        {
            get
            {
                return this.iV_InfillField;
            }
            set
            {
                this.iV_InfillField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? IV_Contour
        {
            get
            {
                return this.iV_ContourField;
            }
            set
            {
                this.iV_ContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? FL_Contour
        {
            get
            {
                return this.fL_ContourField;
            }
            set
            {
                this.fL_ContourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? FL_Infill
        {
            get
            {
                return this.fL_InfillField;
            }
            set
            {
                this.fL_InfillField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? FL_Support
        {
            get
            {
                return this.fL_SupportField;
            }
            set
            {
                this.fL_SupportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? FL_SpaceFactor
        {
            get
            {
                return this.fL_SpaceFactorField;
            }
            set
            {
                this.fL_SpaceFactorField = value;
            }
        }

        /// <summary>
        /// ShellBase, ShellGap, ShellInfill and BridgeRate follow the same pattern as
        /// VerticalSpeed, bound to the short element names SB, SG, SI and BR.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SB", IsNullable = true)]
        public float? ShellBase
        {
            get
            {
                return this.sbField;
            }
            set
            {
                this.sbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SG", IsNullable = true)]
        public float? ShellGap
        {
            get
            {
                return this.sgField;
            }
            set
            {
                this.sgField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SI", IsNullable = true)]
        public float? ShellInfill
        {
            get
            {
                return this.siField;
            }
            set
            {
                this.siField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("BR", IsNullable = true)]
        public float? BridgeRate
        {
            get
            {
                return this.brField;
            }
            set
            {
                this.brField = value;
            }
        }

        /// <summary>
        /// Flow has no explicit name, so its element is Flow. It is the last of the nineteen values
        /// and, like the others, is written even when null because IsNullable is set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public float? Flow
        {
            get
            {
                return this.flowField;
            }
            set
            {
                this.flowField = value;
            }
        }
    }
}
