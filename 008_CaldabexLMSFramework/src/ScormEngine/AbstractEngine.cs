/*
 * Turns a SCORM manifest XML node into an object model of metadata, resources, organizations and
 * nested items with their sequencing limits. GenerateManifestFromXmlNode is the entry point: it
 * checks for the metadata, organizations and resources children, then fills the engine's single
 * ScormManifest. Resources are parsed before organizations because every item looks up its
 * resource by identifierref in the built resource list. Queries use the a, adlcp and imsss
 * prefixes, which the NamespaceManager given at construction must map. Problems are reported
 * through OnError with an ErrorType code, and failed steps return null; Engine12 only changes how
 * the resource scormtype attribute is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Caldabex.LMS.Framework.ScormEngine
{
    /// <summary>
    /// Subclasses override the virtual Generate methods to change how single elements are read.
    /// Metadata, organizations and resources keep a reference to the shared ScormManifest.
    /// </summary>
    public abstract class AbstractEngine
    {
        public XmlNamespaceManager NamespaceManager { get; set; }

        /// <summary>
        /// Created once in the constructor and refilled by each GenerateManifestFromXmlNode call,
        /// so a second parse with the same engine overwrites the first one's properties.
        /// </summary>
        public ScormManifest ScormManifest { get; private set; }

        public event ErrorHandler OnError;

        /// <summary>
        /// Raises OnError only when a handler is attached; without one, failures show only as null
        /// results.
        /// </summary>
        protected virtual void OnErrorAccured(ErrorEventArgs args)
        {
            if (OnError != null)
                OnError(this, args);
        }

        protected AbstractEngine(XmlNamespaceManager nsManager)
        {
            NamespaceManager = nsManager;
            ScormManifest = new ScormManifest();

        }

        #region Parsing Functions (GenerateObjects)

        /// <summary>
        /// Returns the filled ScormManifest, or null after raising OnError when a required child is
        /// missing or any exception occurs.
        /// </summary>
        public virtual ScormManifest GenerateManifestFromXmlNode(XmlNode manifest)
        {
            var errorType = ErrorEventArgs.ErrorType.ManifestTagError;
            try
            {
                var metaDataNode = manifest.SelectSingleNode("a:metadata", NamespaceManager);
                var orgsNode = manifest.SelectSingleNode("a:organizations", NamespaceManager);
                var resNode = manifest.SelectSingleNode("a:resources", NamespaceManager);

                if (metaDataNode == null)
                {
                    OnErrorAccured(new ErrorEventArgs { Type = ErrorEventArgs.ErrorType.NoMetadataTag });
                    return null;
                }

                if (orgsNode == null)
                {
                    OnErrorAccured(new ErrorEventArgs { Type = ErrorEventArgs.ErrorType.NoOrganizationTag });
                    return null;
                }

                if (resNode == null)
                {
                    OnErrorAccured(new ErrorEventArgs { Type = ErrorEventArgs.ErrorType.NoResourceTag });
                    return null;
                }
                // From here on every exception is reported as ManifestHasntIdentifier, including
                // ones thrown deep in resource, organization or item parsing, not just a missing
                // identifier attribute.
                errorType = ErrorEventArgs.ErrorType.ManifestHasntIdentifier;
                // A missing identifier attribute leaves the indexer null and throws
                // NullReferenceException into the catch below; version and xml:base default to
                // empty strings.
                ScormManifest.Identifier = manifest.Attributes["identifier"].Value;
                ScormManifest.Version = (manifest.Attributes["version"] == null) ? "" : manifest.Attributes["version"].Value;
                ScormManifest.XmlBase = (manifest.Attributes["xml:base"] == null) ? "" : manifest.Attributes["xml:base"].Value;


                if (metaDataNode != null)
                    ScormManifest.MetaData = GenerateMetadataFromXmlNode(metaDataNode);

                // Must run before organizations are parsed: GenerateItemFromXmlNode resolves each
                // identifierref against ScormManifest.Resources.
                ScormManifest.Resources = GenerateResourcesFromXmlNode(resNode);

                ScormManifest.Organizations = GenerateOrgCollectionFromXmlNode(orgsNode);
                return ScormManifest;
            }
            catch
            {
                if (errorType == ErrorEventArgs.ErrorType.ManifestHasntIdentifier)
                {
                    OnErrorAccured(new ErrorEventArgs { Type = ErrorEventArgs.ErrorType.ManifestHasntIdentifier });
                }
                else
                {
                    OnErrorAccured(new ErrorEventArgs { Type = ErrorEventArgs.ErrorType.ManifestTagError });
                }

                return null;
            }

        }

        /// <summary>
        /// Builds one Organization per direct organization child, in document order; an
        /// organizations element with no such children gives an empty collection.
        /// </summary>
        protected virtual OrganizationCollection GenerateOrgCollectionFromXmlNode(XmlNode orgsNode)
        {
            var orgs = orgsNode.SelectNodes("a:organization", NamespaceManager);
            if (orgs == null)
            {
                OnErrorAccured(new ErrorEventArgs { Type = ErrorEventArgs.ErrorType.OrganizationTagError });
                return null;
            }

            var result = new OrganizationCollection();

            for (int i = 0; i < orgs.Count; i++)
            {
                XmlNode org = orgs[i];

                result.Add(GenerateOrganizationFromXmlNode(org));

            }
            return result;
        }

        /// <summary>
        /// The identifier attribute and a title child are required; a missing one throws
        /// NullReferenceException that surfaces through the manifest catch. Structure defaults to
        /// hierarchical.
        /// </summary>
        protected virtual Organization GenerateOrganizationFromXmlNode(XmlNode org)
        {
            var result = new Organization(ScormManifest)
            {
                Identifier = org.Attributes["identifier"].Value,
                Structure = (org.Attributes["structure"] == null) ? "hierarchical" : org.Attributes["structure"].Value,
                Title = org.SelectSingleNode("a:title", NamespaceManager).InnerText,
                Items = GenerateItemsFromXmlNodeList(org.SelectNodes("child::a:item", NamespaceManager)),
                Sequencing = GenerateSequencingFromXmlNode(org),
                
            };
            return result;
        }

        /// <summary>
        /// Returns null when the node has no imsss:sequencing child; only limitConditions is read
        /// from it.
        /// </summary>
        protected virtual Sequencing GenerateSequencingFromXmlNode(XmlNode node)
        {
            var sequencing = node.SelectSingleNode("imsss:sequencing", NamespaceManager);

            if (sequencing == null)
                return null;

            return new Sequencing()
            {
                LimitConditions = GenerateSequencingLimitConditionsFromXmlNode(sequencing),
            };
        }

        /// <summary>
        /// attemptLimit defaults to 0 when absent and otherwise must be an integer, since int.Parse
        /// throws on other text. The duration limit is kept as raw text, empty when absent.
        /// </summary>
        protected virtual LimitConditions GenerateSequencingLimitConditionsFromXmlNode(XmlNode sequencing)
        {
            var limitcondition = sequencing.SelectSingleNode("imsss:limitConditions", NamespaceManager);

            if (limitcondition == null)
                return null;
            return new LimitConditions()
            {
                AttemptLimit = (limitcondition.Attributes["attemptLimit"] == null) ? 0 : int.Parse(limitcondition.Attributes["attemptLimit"].Value),
                AttemptAbsoluteDurationLimit = (limitcondition.Attributes["attemptAbsoluteDurationLimit"] == null) ? "" : limitcondition.Attributes["attemptAbsoluteDurationLimit"].Value
            };
        }

        /// <summary>
        /// Maps each node to an Item in order; child items recurse through GenerateItemFromXmlNode,
        /// so nesting depth follows the XML.
        /// </summary>
        protected virtual List<Item> GenerateItemsFromXmlNodeList(XmlNodeList xmlNodeList)
        {
            var result = new List<Item>();

            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                result.Add(GenerateItemFromXmlNode(xmlNodeList[i]));
            }

            return result;
        }

        /// <summary>
        /// Reads one item and, through Items, all of its descendants. isvisible defaults to true
        /// when absent; when present, bool.Parse accepts only true or false in any letter case and
        /// throws on anything else.
        /// </summary>
        protected virtual Item GenerateItemFromXmlNode(XmlNode xmlNode)
        {
            var result = new Item()
            {
                Identifier = xmlNode.Attributes["identifier"].Value,
                Title = xmlNode.SelectSingleNode("a:title", NamespaceManager).InnerText,
                IdentifierRef = (xmlNode.Attributes["identifierref"] == null) ? "" : xmlNode.Attributes["identifierref"].Value,
                IsVisible = xmlNode.Attributes["isvisible"] == null || bool.Parse(xmlNode.Attributes["isvisible"].Value),
                Pararameters = (xmlNode.Attributes["parameters"] == null) ? "" : xmlNode.Attributes["parameters"].Value,
                Items = GenerateItemsFromXmlNodeList(xmlNode.SelectNodes("child::a:item", NamespaceManager)),
                Sequencing = GenerateSequencingFromXmlNode(xmlNode)
            };
            // Links the item to the resource whose Identifier equals identifierref exactly,
            // case-sensitive. First throws when nothing matches, or when Resources is null after
            // an empty resources element. The manifest catch then reports it as
            // ManifestHasntIdentifier.
            result.Resource = String.IsNullOrEmpty(result.IdentifierRef) ? null : ScormManifest.Resources.First(r => r.Identifier.Equals(result.IdentifierRef));
            return result;
        }

        /// <summary>
        /// schema and schemaversion are required. When either is missing, the error is raised and
        /// null returned, and the manifest parse continues with MetaData null. adlcp:location is
        /// optional.
        /// </summary>
        protected virtual MetaData GenerateMetadataFromXmlNode(XmlNode metadataNode)
        {
            var schema = metadataNode.SelectSingleNode("a:schema", NamespaceManager);
            var schemaversion = metadataNode.SelectSingleNode("a:schemaversion", NamespaceManager);
            var location = metadataNode.SelectSingleNode("adlcp:location", NamespaceManager);

            if (schema == null || schemaversion == null)
            {
                OnErrorAccured(new ErrorEventArgs { Type = ErrorEventArgs.ErrorType.MetadataTagError });
                return null;
            }
            return new MetaData(ScormManifest)
            {
                adlcp_location = (location == null) ? "" : location.InnerText,
                schema = schema.InnerText,
                schemaversion = schemaversion.InnerText
            };
        }

        /// <summary>
        /// The resources element's xml:base is kept on the collection and later joined into each
        /// Resource.HRef. With no resource children the error is raised and null returned, leaving
        /// ScormManifest.Resources null.
        /// </summary>
        protected virtual ResourceCollection GenerateResourcesFromXmlNode(XmlNode resNode)
        {
            var result = new ResourceCollection() { XmlBase = (resNode.Attributes["xml:base"] == null) ? "" : resNode.Attributes["xml:base"].Value };

            var resourcesNode = resNode.SelectNodes("a:resource", NamespaceManager);

            if (resourcesNode.Count < 1)
            {
                OnErrorAccured(new ErrorEventArgs { Type = ErrorEventArgs.ErrorType.ResourceTagError });
                return null;
            }

            for (int i = 0; i < resourcesNode.Count; i++)
            {
                result.Add(GenerateResourceFromXmlNode(resourcesNode[i]));
            }

            return result;

        }

        /// <summary>
        /// The identifier and type attributes are required. The scorm type is read from
        /// adlcp:scormType first, then from the lower-case adlcp:scormtype spelling, and is empty
        /// when neither exists.
        /// </summary>
        protected virtual Resource GenerateResourceFromXmlNode(XmlNode resNode)
        {
            if (resNode.Attributes != null)
                return new Resource(ScormManifest)
                {
                    Identifier = resNode.Attributes["identifier"].Value,
                    Type = resNode.Attributes["type"].Value,
                    ScromType = (resNode.Attributes["adlcp:scormType"] == null) ? resNode.Attributes["adlcp:scormtype"] == null ? "" : resNode.Attributes["adlcp:scormtype"].Value : resNode.Attributes["adlcp:scormType"].Value,
                    HRef = (resNode.Attributes["href"] == null) ? "" : resNode.Attributes["href"].Value,
                    XmlBase = (resNode.Attributes["xml:base"] == null) ? "" : resNode.Attributes["xml:base"].Value
                };

            OnErrorAccured(new ErrorEventArgs { Type = ErrorEventArgs.ErrorType.ResourceTagError });
            return null;

        }

        #endregion

    }

    public class Engine12 : AbstractEngine
    {
        public Engine12(XmlNamespaceManager ns)
            : base(ns)
        {
        }

        /// <summary>
        /// Reads only the lower-case adlcp:scormtype spelling, and requires it: a resource without
        /// it throws NullReferenceException, reported through the manifest catch.
        /// </summary>
        protected override Resource GenerateResourceFromXmlNode(XmlNode resNode)
        {
            if (resNode.Attributes != null)
                return new Resource(ScormManifest)
                {
                    Identifier = resNode.Attributes["identifier"].Value,
                    Type = resNode.Attributes["type"].Value,
                    ScromType = resNode.Attributes["adlcp:scormtype"].Value,
                    HRef = (resNode.Attributes["href"] == null) ? "" : resNode.Attributes["href"].Value,
                    XmlBase = (resNode.Attributes["xml:base"] == null) ? "" : resNode.Attributes["xml:base"].Value
                };

            OnErrorAccured(new ErrorEventArgs { Type = ErrorEventArgs.ErrorType.ResourceTagError });
            return null;
        }
    }

    public class Engine2004 : AbstractEngine
    {
        public Engine2004(XmlNamespaceManager xmlNameSpace)
            : base(xmlNameSpace)
        {
        }
    }

    /// <summary>
    /// One node of an organization's item tree. Items holds its direct children, and Resource is
    /// the resolved target of IdentifierRef, null when IdentifierRef is empty.
    /// </summary>
    public class Item
    {
        public string Identifier { get; set; }

        public string IdentifierRef { get; set; }

        public bool IsVisible { get; set; }

        public string Pararameters { get; set; }

        public string Title { get; set; }

        public List<Item> Items { get; set; }

        public Sequencing Sequencing { get; set; }

        public Resource Resource { get; set; }
    }

    public class LimitConditions
    {
        public int AttemptLimit { get; set; }

        public string AttemptAbsoluteDurationLimit { get; set; }
    }

    public class NavigationInterface
    {
        public enum hideLMSUIType
        {
            _previous, _continue, _exit, _exitAll, _abandon, _abandonAll, _suspendAll
        }

        public List<hideLMSUIType> hideLMSUIs { get; set; }

        public NavigationInterface()
        {
            hideLMSUIs = new List<hideLMSUIType>();
        }

        /// <summary>
        /// Case and surrounding spaces are ignored, so " ExitAll" maps to _exitAll; any other name
        /// throws InvalidCastException.
        /// </summary>
        public static hideLMSUIType ParsehideLMSUIType(string name)
        {
            name = name.Trim().ToLower();
            switch (name)
            {
                case "previous":
                    return hideLMSUIType._previous;
                case "continue":
                    return hideLMSUIType._continue;
                case "abandon":
                    return hideLMSUIType._abandon;
                case "abandonall":
                    return hideLMSUIType._abandonAll;
                case "exit":
                    return hideLMSUIType._exit;
                case "exitall":
                    return hideLMSUIType._exitAll;
                case "suspendall":
                    return hideLMSUIType._suspendAll;
                default:
                    throw new InvalidCastException(name + " to hideLMSUIType");
            }
        }
    }

    public class ErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Default is 0 and the other codes follow in declaration order, 1 through 10.
        /// </summary>
        public enum ErrorType : int
        {
            Default = 0,
            NoManifestTag,
            NoMetadataTag,
            NoResourceTag,
            NoOrganizationTag,
            ResourceTagError,
            MetadataTagError,
            OrganizationTagError,
            ManifestTagError,
            ManifestHasntIdentifier,
            VersionMissing
        }

        public ErrorType Type { get; set; }
    }

    public class File
    {
        public string hRef { get; set; }
    }

    public class MetaData
    {
        public MetaData(ScormManifest manifest)
        {
            Manifest = manifest;
        }

        public string schema { get; set; }

        public string schemaversion { get; set; }

        public string adlcp_location { get; set; }

        public ScormManifest Manifest { get; set; }
    }

    public class Organization
    {
        /// <summary>
        /// Value kept when Structure is never assigned; GenerateOrganizationFromXmlNode also
        /// substitutes hierarchical for a missing attribute.
        /// </summary>
        private string _structure = "hierarchical";

        public Organization(ScormManifest manifest)
        {
            Manifest = manifest;
        }

        public string Identifier { get; set; }
        public string Structure { get { return _structure; } set { _structure = value; } }
        public string Title { get; set; }
        public Sequencing Sequencing { get; set; }
        public List<Item> Items { get; set; }
        public ScormManifest Manifest { get; set; }
    }

    public class OrganizationCollection : List<Organization>
    {
        public string Default { get; set; }
    }

    public class Resource
    {
        private string _href = "";
        public Resource(ScormManifest manifest)
        {
            Descendants = new List<string>();
            Manifest = manifest;
            Files = new List<File>();
        }

        public string XmlBase { get; set; }

        public string Identifier { get; set; }

        public string Type { get; set; }

        public string ScromType { get; set; }

        /// <summary>
        /// The getter joins the manifest, resources and resource xml:base values with the stored
        /// href through Path.Combine, treating nulls as empty. For example "course/", "", "sco1/"
        /// and "index.html" give "course/sco1/index.html", and a rooted later part discards the
        /// earlier ones. Reading it requires Manifest.Resources to be set.
        /// </summary>
        public string HRef { get { return System.IO.Path.Combine(GetString(Manifest.XmlBase), GetString(Manifest.Resources.XmlBase), GetString(XmlBase), _href); } set { _href = value; } }

        public List<string> Descendants { get; set; }

        public List<File> Files { get; set; }

        public ScormManifest Manifest { get; set; }


        private string GetString(string str)
        {
            return str ?? string.Empty;
        }
    }

    public class ResourceCollection : List<Resource>
    {
        public string XmlBase { get; set; }
    }
}
