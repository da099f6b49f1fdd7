/*
 * Reads an XML configuration file and rewrites it in memory before it is either checked against an
 * XSD schema or deserialized. Child elements whose local names match a property of ConfigDataType
 * act as shared sections: at each level they are copied into their sibling elements and then
 * removed, so settings declared higher up cascade down into nested sections. LoadAndRead does this
 * rewriting on every call and hands a reader over the result to either ValidateAgainstSchema or an
 * XmlSerializer. The file on disk is never changed.
 */
namespace XmlConfigLoading
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    public class ConfigLoader : ConfigSourceBase
    {
        private readonly string configPath;
        private readonly string schemaPath;
        private readonly string targetNamespace;
        
        /// <summary>
        /// The paths are only stored here; nothing is opened until IsValid or Deserialize runs.
        /// </summary>
        public ConfigLoader(string configPath, string schemaPath, string targetNamespace)
        {
            this.configPath = configPath;
            this.schemaPath = schemaPath;
            this.targetNamespace = targetNamespace;
            // ConfigPropertyNames gets the names of the public instance properties of ConfigDataType that
            // have both a getter and a setter. Every name check below compares an element's local
            // name against this list.
            ConfigPropertyNames = typeof(Melvidor.Configuration.Config.ConfigDataType)
                .GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(ø => ø.CanRead && ø.CanWrite)
                .Select(s => s.Name)
                .ToList();
        }
        
        public bool IsValid()
        {
            return LoadAndRead(ValidateAgainstSchema);
        }
        
        public T Deserialize<T>()
        {
            // T must match the root element, since the reader starts at the rewritten root.
            return LoadAndRead(xmlReader => (T) new XmlSerializer(typeof(T)).Deserialize(xmlReader));
        }
        
        /// <summary>
        /// Each call reopens and re-merges the file, so IsValid and Deserialize each see its
        /// current contents.
        /// </summary>
        private TResult LoadAndRead<TResult>(Func<XmlReader, TResult> read)
        {
            using (FileStream stream = File.OpenRead(configPath))
            {
                XDocument document = XDocument.Load(stream);
                // Only the root's children are processed, so shared sections sitting directly
                // under the root are neither merged nor removed.
                foreach (XElement element in document.Root.Elements())
                {
                    ProcessElement(element);
                }
                using (XmlReader reader = document.Root.CreateReader())
                {
                    return read(reader);
                }
            }
        }
        
        private void ProcessElement(XElement element)
        {
            // Merging happens before the recursion, so copies placed in a child are merged again
            // into that child's own children, cascading down the tree.
            MergeSharedSections(element);
            XElement first = element.Elements().FirstOrDefault();
            // Only the first child is checked: when all its children are property names it is
            // treated as a leaf group and recursion stops. A first child with no children counts
            // as a leaf, because All is true on an empty sequence. With no children at all, isLeaf
            // is null and the empty loop runs.
            bool? isLeaf = first?.Elements().All(IsConfigProperty);
            if (!isLeaf.HasValue || !isLeaf.Value)
            {
                foreach (XElement child in element.Elements())
                {
                    ProcessElement(child);
                }
            }
            
            // Removal comes after recursion so the shared sections are no longer needed by any
            // descendant.
            RemoveSharedSections(element);
        }
        
        private void MergeSharedSections(XElement element)
        {
            List<XElement> shared = element.Elements().Where(IsSharedSection).ToList();
            List<XElement> targets = element.Elements().Where(IsNotSharedSection).ToList();
            if (!shared.Any()) return ;
            
            foreach (XElement target in targets)
            {
                MergeSectionsInto(target, shared);
            }
        }
        
        private void MergeSectionsInto(XElement target, IEnumerable<XElement> sections)
        {
            foreach (XElement section in sections)
            {
                MergeSection(target, section);
            }
        }
        
        private void MergeSection(XElement target, XElement section)
        {
            XElement existing = target.Elements().FirstOrDefault(e => e.Name.LocalName == section.Name.LocalName);
            if (existing == null)
            {
                // A deep copy is added so the original can later be removed without affecting the
                // target.
                target.Add(new XElement(section));
                return ;
            }
            
            // Items the target already has with an equal Value are left alone; only missing items
            // are copied.
            foreach (XElement configItem in section.Elements().ToList())
            {
                XElement existingItem = existing.Elements().FirstOrDefault(e => e.Name.LocalName == configItem.Name.LocalName);
                if (existingItem == null)
                {
                    existing.Add(new XElement(configItem));
                    continue;
                }
                
                // Value concatenates all descendant text, so nested items are compared by their
                // combined text.
                if (existingItem.Value != configItem.Value)
                {
                    throw new Exception("380480004E4377434F3F2E077077100311080B0F592A1E3C1C1D3B5C6A581A1B1F281A7B1E281E6F1C7F553D39231C093B6B1C15100F7227476C191C192070120C11651B091E153E60727F48246E30300A265C347C6E054235531C171A4F1C1515666F39073C373E2E0B014D192D2E17083865280953100B04123D331E2A450B1E6F09100C0B1B130F5D051E360B4D202E18141C073B106F281D162A02072C481E2F1C2317570F1C16131C06021639026F1743091E630F1F10141D2B0D5C38090618094100703B2F335F021A3932070A6C722200037B360D390D073248260B57224E");
                }
            }
        }

        private void RemoveSharedSections(XElement element)
        {
            // ToList snapshots the matches, because Remove would otherwise alter the sequence
            // being enumerated.
            foreach (XElement section in element.Elements().Where(IsSharedSectionToRemove).ToList())
            {
                section.Remove();
            }
        }

        private bool ValidateAgainstSchema(XmlReader reader)
        {
            bool isValid = true;
            XmlDocument document = new XmlDocument();
            document.Load(reader);
            document.Schemas.Add(targetNamespace, schemaPath);
            // Any event passed to the handler marks the document invalid, and nothing is thrown.
            document.Validate((sender, args) => isValid = false);
            return isValid;
        }
        
        private bool IsConfigProperty(XElement element) => ConfigPropertyNames.Contains(element.Name.LocalName);
        
        private bool IsSharedSection(XElement element) => ConfigPropertyNames.Contains(element.Name.LocalName);
        
        private bool IsNotSharedSection(XElement element) => !ConfigPropertyNames.Contains(element.Name.LocalName);
                
        private bool IsSharedSectionToRemove(XElement e) => ConfigPropertyNames.Contains(e.Name.LocalName);
    }
}
