using System.Collections.Generic;

namespace XmlConfigLoading
{
    /// <summary>
    /// Base of the XML profile readers: holds the element names that count as setting items.
    /// </summary>
    public abstract class ConfigSourceBase
    {
        protected List<string> ConfigPropertyNames;
    }
}
