/*
 * Holds the contents of a SCORM manifest and rebuilds an imsmanifest XmlDocument from them.
 * GenerateXmlDocument writes the manifest element with fixed namespace attributes, then metadata,
 * organizations and resources in that order. MakeItemsNode recurses through nested items, and both
 * CreateTextNode overloads build elements that hold text. MetaData, Organizations and Resources
 * are dereferenced without checks, so all three must be set before generation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Caldabex.LMS.Framework.ScormEngine
{
    /// <summary>
    /// This class contains the information within an imsmanifest.xml which is at the root of every SCORM package.
    /// </summary>
    public class ScormManifest
    {
        /// <summary>
        /// attribute of the "manifest" tag that uniquely identifies this manifest
        /// </summary>
        public string Identifier { get; set; }

        public string XmlBase { get; set; }

        /// <summary>
        /// SCORM version
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// list of organizations
        /// </summary>
        public OrganizationCollection Organizations { get; set; }

        /// <summary>
        /// list of resources
        /// </summary>
        public ResourceCollection Resources { get; set; }

        /// <summary>
        /// Supplies schema, schemaversion and an optional adlcp location when the document is
        /// generated.
        /// </summary>
        public MetaData MetaData { get; set; }

        /// <summary>
        /// Generate a Manifest Xml Document
        /// </summary>
        /// <returns>An Xml Document that contains an imsmanifest.xml</returns>
        public XmlDocument GenerateXmlDocument()
        {
            // Built fully in memory and returned unsaved, so the caller decides where and how it
            // is written.
            var doc = new XmlDocument();

            //add the root xml declaration
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-16", "no"));

            //add the root element
            var manifestNode = doc.CreateElement("manifest");


            manifestNode.SetAttribute("identifier", Identifier);
            manifestNode.SetAttribute("version", Version);
            manifestNode.SetAttribute("xmlns", "http://www.imsproject.org/xsd/imscp_rootv1p1p2");
            manifestNode.SetAttribute("xmlns:adlcp", "http://www.adlnet.org/xsd/adlcp_rootv1p2");
            manifestNode.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            manifestNode.SetAttribute("xsi:schemaLocation", "http://www.imsproject.org/xsd/imscp_rootv1p1p2 imscp_rootv1p1p2.xsd http://www.imsglobal.org/xsd/imsmd_rootv1p2p1 imsmd_rootv1p2p1.xsd http://www.adlnet.org/xsd/adlcp_rootv1p2 adlcp_rootv1p2.xsd");
            // The manifest becomes the document element before it has children; DOM nodes are
            // live, so elements appended to it later still end up in doc.
            doc.AppendChild(manifestNode);

            //add the metadata
            var metaDataNode = doc.CreateElement("metadata");
            // Schema and schemaversion are always written, while the location element below is
            // added only when it is non-empty.
            metaDataNode.AppendChild(CreateTextNode("schema", MetaData.schema, doc));
            metaDataNode.AppendChild(CreateTextNode("schemaversion", MetaData.schemaversion, doc));
            if (!string.IsNullOrEmpty(MetaData.adlcp_location))
                metaDataNode.AppendChild(CreateTextNode("adlcp", "location", MetaData.adlcp_location, "http://www.adlnet.org/xsd/adlcp_rootv1p2", doc));
            manifestNode.AppendChild(metaDataNode);
            //add the organizations
            var organizationsNode = doc.CreateElement("organizations");
            // The default attribute is copied as is from Organizations.Default.
            organizationsNode.SetAttribute("default", Organizations.Default);
            foreach (Organization organization in Organizations)
            {
                var orgNode = doc.CreateElement("organization");
                orgNode.SetAttribute("identifier", organization.Identifier);
                orgNode.SetAttribute("structure", organization.Structure);
                // The title is appended before the items, so in the output each organization lists
                // its title first and then its items.
                orgNode.AppendChild(CreateTextNode("title", organization.Title, doc));
                organizationsNode.AppendChild(orgNode);

                // The organization node is already attached, so the items added to it here still
                // appear in the document.
                MakeItemsNode(organization.Items, doc).ForEach(node => orgNode.AppendChild(node));
            }

            manifestNode.AppendChild(organizationsNode);

            //add the resources
            var resourcesNode = doc.CreateElement("resources");
            foreach (Resource resource in Resources)
            {
                var resourceNode = doc.CreateElement("resource");
                resourceNode.SetAttribute("identifier", resource.Identifier);
                // The namespaced SetAttribute overload puts scormType in the adlcp namespace
                // rather than in no namespace. Its value is read from ScromType.
                resourceNode.SetAttribute("scormType", "http://www.adlnet.org/xsd/adlcp_rootv1p2", resource.ScromType);
                resourceNode.SetAttribute("type", resource.Type);
                resourceNode.SetAttribute("href", resource.HRef);

                // xml:base is written only when it is non-empty, so a null or empty value leaves
                // the attribute out entirely.
                if (!string.IsNullOrEmpty(resource.XmlBase))
                    resourceNode.SetAttribute("xml:base", resource.XmlBase);
                // One file element is written per entry in Files, carrying only its href.
                foreach (File file in resource.Files)
                {
                    var fileNode = doc.CreateElement("file");
                    fileNode.SetAttribute("href", file.hRef);
                    resourceNode.AppendChild(fileNode);
                }
                resourcesNode.AppendChild(resourceNode);
            }
            // Resources are appended last, which fixes the element order as metadata,
            // organizations, resources.
            manifestNode.AppendChild(resourcesNode);

            return doc;
        }

        /// <summary>
        /// Returns detached item elements, ready to append, for one level of items, recursing into
        /// each item's children. A null or empty sequence yields an empty list, which also ends the
        /// recursion. For example, an item with two children yields one element holding its title
        /// followed by two nested item elements.
        /// </summary>
        private List<XmlNode> MakeItemsNode(IEnumerable<Item> items, XmlDocument doc)
        {
            var nodes = new List<XmlNode>();
            if (items == null || !items.Any())
                return nodes;
            foreach (Item item in items)
            {
                var itemNode = doc.CreateElement("item");
                itemNode.SetAttribute("identifierref", item.IdentifierRef);
                itemNode.SetAttribute("identifier", item.Identifier);
                // isvisible is written only when it is false; leaving it out stands for a visible
                // item.
                if (!item.IsVisible)
                    itemNode.SetAttribute("isvisible", "false");
                // The parameters attribute is written only when Pararameters is non-empty.
                if (!string.IsNullOrEmpty(item.Pararameters))
                    itemNode.SetAttribute("parameters", item.Pararameters);
                itemNode.AppendChild(CreateTextNode("title", item.Title, doc));
                // Children are appended after the title, so nesting depth in the output matches
                // the depth of Items.
                MakeItemsNode(item.Items, doc).ForEach(node => itemNode.AppendChild(node));

                nodes.Add(itemNode);
            }
            return nodes;
        }

        /// <summary>
        /// Passes a null prefix and namespace, so the element is created with no namespace.
        /// </summary>
        private XmlNode CreateTextNode(string name, string value, XmlDocument doc)
        {
            return CreateTextNode(null, name, value, null, doc);
        }

        private XmlNode CreateTextNode(string prefix, string name, string value, string namespaceUrl, XmlDocument doc)
        {
            var node = doc.CreateElement(prefix, name, namespaceUrl);
            // Setting InnerText replaces any children with a single text node, and special
            // characters are escaped when the document is written.
            node.InnerText = value;
            return node;
        }
    }
}
