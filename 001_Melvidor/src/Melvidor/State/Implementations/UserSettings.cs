/*
 * Defines two XML-serializable settings shapes: a userSettings record with an id and two flags,
 * and a toolSettings record holding four integer lists. Each property passes straight through to
 * its backing field. The element and root names fix what XmlSerializer reads and writes, so
 * renaming one breaks existing files.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melvidor.State.Implementations
{
    [XmlRoot(ElementName = "userSettings")]
    public class UserSettings
    {
        private int _id;
        private bool _useCloud;
        private bool _doNotShowManageType;

        [XmlElement(ElementName = "id")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [XmlElement(ElementName = "useCloud")]
        public bool UseCloud
        {
            get { return _useCloud; }
            set { _useCloud = value; }
        }
        
        [XmlElement(ElementName = "doNotShowManageType")]
        public bool DoNotShowManageType
        {
            get { return _doNotShowManageType; }
            set { _doNotShowManageType = value; }
        }
    }

    [XmlRoot(ElementName = "toolSettings")]
    public class ToolSettings
    {
        /// <summary>
        /// These lists are not initialized here, so a freshly constructed instance has null lists
        /// until they are assigned.
        /// </summary>
        private List<int> _modelTools;
        private List<int> _printSettingsTools;
        private List<int> _supportTools;
        private List<int> _previewTools;

        /// <summary>
        /// With XmlElement on a list, each integer is written as its own repeated modelTools
        /// element with no wrapping element. The other three lists are written the same way.
        /// </summary>
        [XmlElement(ElementName = "modelTools")]
        public List<int> ModelTools
        {
            get { return _modelTools; }
            set { _modelTools = value; }
        }

        [XmlElement(ElementName = "printSettingsTools")]
        public List<int> PrintSettingsTools
        {
            get { return _printSettingsTools; }
            set { _printSettingsTools = value; }
        }

        [XmlElement(ElementName = "supportTools")]
        public List<int> SupportTools
        {
            get { return _supportTools; }
            set { _supportTools = value; }
        }

        [XmlElement(ElementName = "previewTools")]
        public List<int> PreviewTools
        {
            get { return _previewTools; }
            set { _previewTools = value; }
        }

    }
}
