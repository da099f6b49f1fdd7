/*
 * Holds nineteen optional on/off flags that XmlSerializer maps to XML child elements, one per
 * property, each a plain get/set over a private bool? field. Each element name is the matching
 * element name of ConfigDataTypeFactors with _Active appended, including VS_Active, SB_Active,
 * SG_Active, SI_Active and BR_Active for the five values that class renames. The three states
 * matter: null means the element was missing or nil, which differs from an explicit false, and
 * nothing here turns null into a default. Neither class refers to the other, so the two lists must
 * be kept in step by hand when a setting is added or renamed.
 */
using System;
using System.Xml.Serialization;
using Melvidor.Classic;

namespace Melvidor.Classic.Configuration.Config
{
    /// <summary>
    /// As in the factors class, the type is anonymous in the schema and lives in the same XML
    /// namespace, so it appears only inline under its parent element. DebuggerStepThrough makes the
    /// debugger step over these accessors.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeFactorsActive
    {

        /// <summary>
        /// A nullable bool defaults to null rather than false, so a newly constructed object
        /// reports every flag as unset until it is assigned or loaded.
        /// </summary>
        private bool? sL_Contour_ActiveField;

        private bool? vD_Infill_ActiveField;

        private bool? vT_Infill_ActiveField;

        private bool? vT_Contour_ActiveField;

        private bool? vT_Small_ActiveField;

        private bool? vB_Infill_ActiveField;

        private bool? vB_SecondContour_ActiveField;

        private bool? vS_ActiveField;

        private bool? iV_Infill_ActiveField;

        private bool? iV_Contour_ActiveField;

        private bool? fL_Contour_ActiveField;

        private bool? fL_Infill_ActiveField;

        private bool? fL_Support_ActiveField;

        private bool? fL_SpaceFactor_ActiveField;

        private bool? sB_ActiveField;

        private bool? sG_ActiveField;

        private bool? sI_ActiveField;

        private bool? bR_ActiveField;

        private bool? flow_ActiveField;

        /// <summary>
        /// When serialized, a null flag is written as an empty element with xsi:nil set, and a true
        /// or false flag as the text true or false. On reading, XmlSerializer also accepts 1 and 0
        /// as boolean text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? SL_Contour_Active
        {
            get
            {
                return this.sL_Contour_ActiveField;
            }
            set
            {
                // Assigning null here returns the flag to the unset state. Code testing the flag
                // must use a comparison such as == true, or GetValueOrDefault, because a bool?
                // cannot be used directly as an if condition.
                this.sL_Contour_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? VD_Infill_Active
        {
            get
            {
                return this.vD_Infill_ActiveField;
            }
            set
            {
                this.vD_Infill_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? VT_Infill_Active
        {
            get
            {
                return this.vT_Infill_ActiveField;
            }
            set
            {
                this.vT_Infill_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? VT_Contour_Active
        {
            get
            {
                return this.vT_Contour_ActiveField;
            }
            set
            {
                this.vT_Contour_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? VT_Small_Active
        {
            get
            {
                return this.vT_Small_ActiveField;
            }
            set
            {
                this.vT_Small_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? VB_Infill_Active
        {
            get
            {
                return this.vB_Infill_ActiveField;
            }
            set
            {
                this.vB_Infill_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? VB_SecondContour_Active
        {
            get
            {
                return this.vB_SecondContour_ActiveField;
            }
            set
            {
                this.vB_SecondContour_ActiveField = value;
            }
        }

        /// <summary>
        /// VS_Active takes its element name from the property name. It lines up with the VS element
        /// written by the factors class only through this spelling, so renaming either side breaks
        /// that correspondence in saved files.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? VS_Active
        {
            get
            {
                return this.vS_ActiveField;
            }
            set
            {
                this.vS_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? IV_Infill_Active
        {
            get
            {
                return this.iV_Infill_ActiveField;
            }
            set
            {
                this.iV_Infill_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? IV_Contour_Active
        {
            get
            {
                return this.iV_Contour_ActiveField;
            }
            set
            {
                this.iV_Contour_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? FL_Contour_Active
        {
            get
            {
                return this.fL_Contour_ActiveField;
            }
            set
            {
                this.fL_Contour_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? FL_Infill_Active
        {
            get
            {
                return this.fL_Infill_ActiveField;
            }
            set
            {
                this.fL_Infill_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? FL_Support_Active
        {
            get
            {
                return this.fL_Support_ActiveField;
            }
            set
            {
                this.fL_Support_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? FL_SpaceFactor_Active
        {
            get
            {
                return this.fL_SpaceFactor_ActiveField;
            }
            set
            {
                this.fL_SpaceFactor_ActiveField = value;
            }
        }

        /// <summary>
        /// SB_Active, SG_Active, SI_Active and BR_Active likewise take their element names from
        /// their property names. This differs from ShellBase and the other renamed properties in
        /// the factors class, which carry explicit short names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? SB_Active
        {
            get
            {
                return this.sB_ActiveField;
            }
            set
            {
                this.sB_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? SG_Active
        {
            get
            {
                return this.sG_ActiveField;
            }
            set
            {
                this.sG_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? SI_Active
        {
            get
            {
                return this.sI_ActiveField;
            }
            set
            {
                this.sI_ActiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? BR_Active
        {
            get
            {
                return this.bR_ActiveField;
            }
            set
            {
                this.bR_ActiveField = value;
            }
        }

        /// <summary>
        /// Flow_Active is the last flag. XmlSerializer ignores, rather than rejects, an input
        /// element that matches none of these nineteen names, so a misspelled flag silently stays
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? Flow_Active
        {
            get
            {
                return this.flow_ActiveField;
            }
            set
            {
                this.flow_ActiveField = value;
            }
        }
    }
}
