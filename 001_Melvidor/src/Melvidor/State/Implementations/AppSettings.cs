/*
 * Defines the object graph that XmlSerializer reads from and writes to settings.xml, with each
 * property mapped to a lowercase element name. Property initializers act as defaults: the
 * serializer constructs the object first and then sets only the elements present in the file, so
 * an absent historyMemoryLimit stays 70 and an absent reportTxt stays true. Nested classes group
 * related options. List properties marked with XmlElement are written as repeated child elements
 * with no extra wrapper, for example several color elements directly inside colors.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melvidor.State.Implementations
{
    /// <summary>
    /// Persisted slicer settings
    /// </summary>
    [XmlRoot(ElementName = "appSettings")]
    public class AppSettings
    {
        /// <summary>
        /// Translations of the application
        /// </summary>
        [XmlElement(ElementName = "language")]
        public string Language { get; set; }

        /// <summary>
        /// Stored as a plain int, so values not defined in PrinterModel can still be read from the
        /// file; ApplyDefaults replaces those values.
        /// </summary>
        [XmlElement(ElementName = "defaultPrinter")]
        public int DefaultPrinter { get; set; } = -1;

        [XmlElement(ElementName = "refreshParamsMode")]
        public int RefreshParamsMode { get; set; }

        [XmlElement(ElementName = "antialias")]
        public bool Antialias { get; set; }

        [XmlElement(ElementName = "reportTxt")]
        public bool ReportTxt { get; set; } = true;

        [XmlElement(ElementName = "ocpLastSettings")]
        public bool OcpLastSettings { get; set; } = true;

        [XmlElement(ElementName = "previewRenderDisabled")]
        public bool PreviewRenderDisabled { get; set; }

        [XmlElement(ElementName = "historyDisabled")]
        public bool HistoryDisabled { get; set; }

        /// <summary>
        /// ApplyDefaults keeps only values from 0 to 100.
        /// </summary>
        [XmlElement(ElementName = "historyMemoryLimit")]
        public int HistoryMemoryLimit { get; set; } = 70;

        /// <summary>
        /// Nullable; ApplyDefaults replaces values outside 0 to 0.19 but leaves null unchanged.
        /// </summary>
        [XmlElement(ElementName = "simplifyDistance")]
        public double? SimplifyDistance { get; set; } = .1;

        [XmlElement(ElementName = "applicationFolder")]
        public string ApplicationFolder { get; set; }

        /// <summary>
        /// Stays null when the element is absent, and ApplyDefaults then assigns the default
        /// colors.
        /// </summary>
        [XmlElement(ElementName = "colors")]
        public Colors Colors { get; set; }

        [XmlElement(ElementName = "popups")]
        public Popups Popups { get; set; }

        [XmlElement(ElementName = "stripes")]
        public Stripes Stripes { get; set; }

        [XmlElement(ElementName = "transformControls")]
        public TransformControls TransformControls { get; set; }

        [XmlElement(ElementName = "viewOptions")]
        public ViewOptions ViewOptions { get; set; }

        [XmlElement(ElementName = "rememberMe")]
        public bool RememberMe { get; set; }

        /// <summary>
        /// The element name differs from the property name: it is stored as toolSettings.
        /// </summary>
        [XmlElement(ElementName = "toolSettings")]
        public ToolSettings Tools { get; set; }

        [XmlElement(ElementName = "doNotCheckStableUpdates")]
        public bool DoNotCheckStableUpdates { get; set; }

        [XmlElement(ElementName = "doNotCheckBetaUpdates")]
        public bool DoNotCheckBetaUpdates { get; set; }

        [XmlElement(ElementName = "postProcessingSuggestionsCollapsed")]
        public bool PostProcessingSuggestionsCollapsed { get; set; }

        [XmlElement(ElementName = "perUserSettings")]
        public PerUserSettings PerUserSettings { get; set; }
    }


    
    /// <summary>
    /// XmlRoot on this class and the other nested classes takes effect only when a class is
    /// serialized as a document root; inside AppSettings, the XmlElement names on the properties
    /// decide the element names.
    /// </summary>
    [XmlRoot(ElementName = "colors")]
    public class Colors
    {
        /// <summary>
        /// One color element per entry; ApplyDefaults matches entries by Id when it adds missing
        /// defaults to this list.
        /// </summary>
        [XmlElement(ElementName = "color")]
        public List<Color> Color { get; set; }
    }


    [XmlRoot(ElementName = "color")]
    public class Color
    {
        /// <summary>
        /// The key used when merging with the default colors.
        /// </summary>
        [XmlElement(ElementName = "id")]
        public int Id { get; set; }

        [XmlElement(ElementName = "alpha")]
        public int Alpha { get; set; }


        [XmlElement(ElementName = "red")]
        public int Red { get; set; }


        [XmlElement(ElementName = "green")]
        public int Green { get; set; }


        [XmlElement(ElementName = "blue")]
        public int Blue { get; set; }
    }


    [XmlRoot(ElementName = "popups")]
    public class Popups
    {
        [XmlElement(ElementName = "popup")]
        public List<Popup> Popup { get; set; }
    }


    [XmlRoot(ElementName = "popup")]
    public class Popup
    {
        [XmlElement(ElementName = "id")]
        public string Id { get; set; }


        [XmlElement(ElementName = "hidden")]
        public bool Hidden { get; set; }
    }


    [XmlRoot(ElementName = "stripes")]
    public class Stripes
    {
        [XmlElement(ElementName = "stripe")]
        public List<Stripe> Stripe { get; set; }
    }


    /// <summary>
    /// Reuses the id and hidden elements of Popup unchanged; only the element name stripe differs.
    /// </summary>
    [XmlRoot(ElementName = "stripe")]
    public class Stripe : Popup { }

    
    [XmlRoot(ElementName = "transformControls")]
    public class TransformControls
    {
        [XmlElement(ElementName = "move")]
        public bool Move { get; set; }

        [XmlElement(ElementName = "scale")]
        public bool Scale { get; set; }

        [XmlElement(ElementName = "rotate")]
        public bool Rotate { get; set; }
    }

    
    [XmlRoot(ElementName = "viewOptions")]
    public class ViewOptions
    {
        [XmlElement(ElementName = "overhangs")]
        public bool Overhangs { get; set; }

        [XmlElement(ElementName = "modelEdges")]
        public bool ModelEdges { get; set; }
    }


    [XmlRoot(ElementName = "perUserSettings")]
    public class PerUserSettings
    {
        /// <summary>
        /// Repeated userSettings elements sit directly inside perUserSettings; ApplyDefaults
        /// replaces the whole object only when it is null and does not merge individual entries.
        /// </summary>
        [XmlElement(ElementName = "userSettings")]
        public List<UserSettings> UserSettings { get; set; }
    }
}
