/*
 * Holds optional numeric settings that XmlSerializer maps to and from one XML element, with one
 * child element per property. Each public property is a nullable float or int that reads and
 * writes its own private field directly, so the class has no defaults, no checks and no links
 * between values. A null property is written as an element carrying xsi:nil="true", and an element
 * missing from the input leaves the property null. Code that reads these settings must test
 * HasValue, or call GetValueOrDefault, which yields 0 for an unset value.
 */
using System;
using System.Xml.Serialization;

namespace Melvidor.Classic.Configuration.Config
{
    /// <summary>
    /// Declared as an anonymous XML type, so it describes the contents of an enclosing element
    /// rather than a named schema type, and its children are matched in the namespace given here.
    /// Files written under another namespace would bind none of these properties.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://melvidor.com")]
    public class ConfigDataTypeFirstLayer
    {

        /// <summary>
        /// Starts null because no constructor or initializer assigns it; that null is how a missing
        /// element shows up after reading.
        /// </summary>
        private System.Nullable<float> fL_ContourFeedField;

        /// <summary>
        /// An int rather than a float, so an XML value such as 12.5 cannot be parsed into it and
        /// the whole read fails with an exception.
        /// </summary>
        private System.Nullable<int> fL_ContourSpeedField;

        private System.Nullable<float> fL_InfillFeedField;

        private System.Nullable<int> fL_InfillSpeedField;

        private System.Nullable<float> fL_InfillIncrementField;

        private System.Nullable<float> fL_InfillOffsetField;

        private System.Nullable<float> fL_SecondLayerLowerField;

        private System.Nullable<float> fL_SupportFeedField;

        private System.Nullable<float> fL_ModelSpaceField;

        /// <summary>
        /// XmlSerializer uses the property name as the element name, so renaming it makes older
        /// files leave the value null, because unknown elements are skipped by default. Floats are
        /// read with invariant culture: 1.5 parses, 1,5 does not.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> FL_ContourFeed
        {
            get
            {
                return this.fL_ContourFeedField;
            }
            // Keeps whatever it is given; negative values, NaN or infinity pass through unchanged,
            // so any limit must be applied where the setting is used.
            set
            {
                this.fL_ContourFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> FL_ContourSpeed
        {
            get
            {
                return this.fL_ContourSpeedField;
            }
            set
            {
                this.fL_ContourSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> FL_InfillFeed
        {
            get
            {
                return this.fL_InfillFeedField;
            }
            set
            {
                this.fL_InfillFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> FL_InfillSpeed
        {
            get
            {
                return this.fL_InfillSpeedField;
            }
            set
            {
                this.fL_InfillSpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> FL_InfillIncrement
        {
            get
            {
                return this.fL_InfillIncrementField;
            }
            set
            {
                this.fL_InfillIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> FL_InfillOffset
        {
            get
            {
                return this.fL_InfillOffsetField;
            }
            set
            {
                this.fL_InfillOffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> FL_SecondLayerLower
        {
            get
            {
                return this.fL_SecondLayerLowerField;
            }
            set
            {
                this.fL_SecondLayerLowerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> FL_SupportFeed
        {
            get
            {
                return this.fL_SupportFeedField;
            }
            set
            {
                this.fL_SupportFeedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<float> FL_ModelSpace
        {
            get
            {
                return this.fL_ModelSpaceField;
            }
            set
            {
                this.fL_ModelSpaceField = value;
            }
        }
    }
}
