/*
 * Loads a layered configuration XML file and flattens its inheritance in memory. At each level,
 * children named after a read/write property of ConfigDataType are config items, and the other
 * children are sub-sections. Each config item is copied into every sub-section, keeping values the
 * sub-section already has, and is then removed from its level. The walk then descends until a
 * level's first child holds only config items. ValidateAgainstSchema and ConfigData both read this
 * merged tree, not the file on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Melvidor.Configuration.Config;
using Melvidor.Configuration.Interfaces.Configurations;

namespace XmlConfigMerging
{
    public class ConfigXmlMerger<T>
    {
        private readonly string _xsdData;
        private readonly string _targetNamespace;
        private readonly List<string> _configItemElements;
        /// <summary>
        /// Names that count as neither config items nor sub-sections: they are never copied down,
        /// are deleted from sub-sections during injection, and are removed from each processed
        /// level.
        /// </summary>
        private readonly string[] _additionalInjectElements = {SuiteString.Infill};

        private readonly XDocument _xXDocument;

        public ConfigXmlMerger(string xmlFilePath, string xsdData, string targetNamespace)
        {
            _xsdData = xsdData;
            _targetNamespace = targetNamespace;
            // GetProperties returns public properties. Those with both accessors supply the local
            // names that mark config items.
            _configItemElements =
                typeof(ConfigDataType).GetProperties()
                    .Where(s => s.CanRead && s.CanWrite)
                    .Select(s => s.Name)
                    .ToList();

            using (var stream = File.OpenRead(xmlFilePath))
            {
                _xXDocument = XDocument.Load(stream);
                // Only children of the root element are walked; leading comments or processing
                // instructions are skipped.
                foreach (var element in _xXDocument.Root.Elements())
                {
                    // The root itself is never passed to TreatXElement, so config items sitting
                    // directly under the root are not copied down or removed.
                    TreatXElement(element);
                }
            }
        }

        public bool ValidateAgainstSchema()
        {
            // Anonymous-type members are read-only, so the flag changes by assigning a new
            // instance. The validation lambda reassigns this captured variable.
            var isValid = new
            {
                isValid = false
            };
            if (_xXDocument.Root == null)
            {
                return false;
            }

            using (var reader = _xXDocument.Root.CreateReader())
            {
                isValid = new
                {
                    isValid = true
                };
                var doc = new XmlDocument();
                doc.Load(reader);
                // This Add overload takes the schema's URI as its second argument, so _xsdData
                // must be a path or URI of the XSD, not its text.
                doc.Schemas.Add(_targetNamespace, _xsdData);
                // Because a handler is supplied, errors and warnings do not throw. Any reported
                // event, a warning included, marks the document invalid.
                doc.Validate(
                    (_, args) => { isValid = new {isValid = false,}; });

                return isValid.isValid;
            }
        }

        public T ConfigData()
        {
            if (_xXDocument.Root == null)
            {
                return default;
            }

            using (var reader = _xXDocument.Root.CreateReader())
            {
                var ser = new XmlSerializer(typeof(T));
                return (T) ser.Deserialize(reader);
            }
        }

        private void TreatXElement(XElement element)
        {
            ElementsInjectionNamespace(element);

            var firstChild = element.Elements().FirstOrDefault();
            // Stops descending when the first child's non-excluded children are all config items,
            // including when it has none, since All on an empty sequence is true. Otherwise it
            // recurses into every sub-section. With no children at all, the null result becomes
            // false, the block runs, and the list is empty.
            if (!(firstChild?.Elements().Where(e => !_additionalInjectElements.Contains(e.Name.LocalName))
                    .All(f => _configItemElements.Contains(f.Name.LocalName)) ?? false))
            {
                var toParse =
                    element.Elements()
                        .Where(e => !_configItemElements.Contains(e.Name.LocalName) &&
                                    !_additionalInjectElements.Contains(e.Name.LocalName))
                        .ToList();

                foreach (var xElement in toParse)
                {
                    TreatXElement(xElement);
                }
            }

            // Runs last, so this level's config items were already copied into the sub-sections,
            // and those were recursed with the copies in place.
            RemoveEmptyElements(element);
        }

        private void ElementsInjectionNamespace(XElement element)
        {
            var sectionToInjectInto = element.Elements().Where(e => _configItemElements.Contains(e.Name.LocalName))
                .Where(e => !_additionalInjectElements.Contains(e.Name.LocalName));
            var sectionsToInjectFrom =
                element.Elements()
                    .Where(e => !_configItemElements.Contains(e.Name.LocalName))
                    .Where(e => !_additionalInjectElements.Contains(e.Name.LocalName));

            foreach (var toInject in sectionsToInjectFrom)
            {
                InjectNamespaces(toInject, sectionToInjectInto);
            }
        }

        private void InjectNamespaces(XElement sectionToInjectFrom, IEnumerable<XElement> sectionToInjectInto)
        {
            foreach (var toWhere in sectionToInjectInto)
            {
                InjectIntoNamespace(sectionToInjectFrom, toWhere);
            }

            foreach (var toRemove in sectionToInjectFrom.Elements()
                .Where(e => _additionalInjectElements.Contains(e.Name.LocalName)))
            {
                toRemove.Remove();
            }
        }

        /// <summary>
        /// Example: parent item X holds p = 1. A sub-section lacking X gets a full copy of X. One
        /// whose X holds q = 2 gets p added and keeps q. One whose X holds p = 2 differs in Value
        /// and throws. Matching is by local name on direct children, and Value is the whole text
        /// content.
        /// </summary>
        private void InjectIntoNamespace(XElement originalSection, XElement sectionToInject)
        {
            var section = new
            {
                section = sectionToInject
            };
            var destSection =
                originalSection.Elements().FirstOrDefault(e => e.Name.LocalName == section.section.Name.LocalName);
            if (destSection == null)
            {
                originalSection.Add(new XElement(section.section));
            }
            else
            {
                foreach (var configItem in section.section.Elements())
                {
                    var configElement = new
                    {
                        configItem
                    };
                    var mergedElement =
                        destSection.Elements()
                            .FirstOrDefault(e => e.Name.LocalName == configElement.configItem.Name.LocalName);
                    if (mergedElement == null)
                    {
                        destSection.Add(new XElement(configElement.configItem));
                    }
                    else
                    {
                        if (mergedElement.Value != configElement.configItem.Value)
                        {
                            throw new Exception(SuiteString.ConfigMergeExc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every config item and excluded-name child of this level, whatever its content.
        /// ToList snapshots them first so removing them does not disturb the enumeration.
        /// </summary>
        private void RemoveEmptyElements(XElement element)
        {
            var configItemElements = element.Elements()
                .Where(e => _configItemElements.Contains(e.Name.LocalName) ||
                            _additionalInjectElements.Contains(e.Name.LocalName)).ToList();

            foreach (var configItemElement in configItemElements)
            {
                configItemElement.Remove();
            }
        }
    }
}
