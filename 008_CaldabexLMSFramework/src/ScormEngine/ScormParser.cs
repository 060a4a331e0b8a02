using System;
using System.Security.Cryptography;
using System.Xml;
using Caldabex.LMS.Framework.Exceptions;
using Resource = Caldabex.LMS.Framework.ScormEngine.Resource;

namespace Caldabex.LMS.Framework.ScormEngine
{
    /// <summary>
    /// A parser class that will parse the manifest file of a SCORM package and return a 
    /// ScormManifest object that encapsulates all the data contained within the manifest file.
    /// </summary>
    public class ScormParser
    {
        /// <summary>
        /// This is replaced on every Parse call and handed to the engine. One instance should not
        /// parse two files at once.
        /// </summary>
        private XmlNamespaceManager _xmlNameSpace;

        public event ErrorHandler OnError;



        /// <summary>
        /// This method parses a manifest file and returns a ScormManifest object 
        /// containing all the information in the manifest file.
        /// </summary>
        /// <param name="filename">The name of the manifest file to parse</param>
        /// <returns>A ScormManifest object containing all the information in the manifest file</returns>
        public ScormManifest Parse(string filename)
        {
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(filename);

                // fail-fast if the document doesn't have an element
                if (xmlDoc.DocumentElement == null)
                {
                    throw new Exception();
                }

                var xmlns = xmlDoc.DocumentElement.GetAttribute("xmlns");
                _xmlNameSpace = new XmlNamespaceManager(xmlDoc.NameTable);
                // XPath 1.0 has no default namespace, so the document's default xmlns is bound to
                // prefix "a" to match unprefixed elements.
                _xmlNameSpace.AddNamespace("a", xmlns);

                var xmlnsAdlcp = xmlDoc.DocumentElement.GetAttribute("xmlns:adlcp");
                _xmlNameSpace.AddNamespace("adlcp", xmlnsAdlcp);

                var xmlnsImsmd = xmlDoc.DocumentElement.GetAttribute("xmlns:imsmd");
                _xmlNameSpace.AddNamespace("imsmd", xmlnsImsmd);

                var xmlnsXsi = xmlDoc.DocumentElement.GetAttribute("xmlns:xsi");
                _xmlNameSpace.AddNamespace("xsi", xmlnsXsi);

                var xmlnsImsss = xmlDoc.DocumentElement.GetAttribute("xmlns:imsss");
                _xmlNameSpace.AddNamespace("imsss", xmlnsImsss);

                var xmlnsAdlseq = xmlDoc.DocumentElement.GetAttribute("xmlns:adlseq");
                _xmlNameSpace.AddNamespace("adlseq", xmlnsAdlseq);

                var manifestQuery = "a:manifest";
                // The query runs from the document node, so it matches only the root manifest
                // element.
                var manifestNode = xmlDoc.SelectSingleNode(manifestQuery, _xmlNameSpace);

                var engine = GetParserEngine(manifestNode);
                // += copies the current handler list, so handlers added to this parser later are
                // not forwarded to the engine.
                engine.OnError += OnError;
                return engine.GenerateManifestFromXmlNode(manifestNode);

            }
            catch (BaseException)
            {
                if (OnError != null)
                    OnError.Invoke(this, new ErrorEventArgs() { Type = ErrorEventArgs.ErrorType.Default });
                return null;
            }
        }

        /// <summary>
        /// The parser is chosen by the detected version and shares the namespace manager built in
        /// Parse.
        /// </summary>
        private AbstractEngine GetParserEngine(XmlNode manifest)
        {
            switch (GetScormVersion(manifest))
            {
                case ScormVersion.Scorm2004:
                    return new Engine2004(_xmlNameSpace);
                case ScormVersion.Scorm12:
                    return new Engine12(_xmlNameSpace);
                default:
                    return new EngineNull(_xmlNameSpace);
            }
        }

        private bool IsScormPackage(XmlNode manifestNode)
        {
            return manifestNode.SelectSingleNode("child::a:metadata[a:schema=\"ADL SCORM\"]", _xmlNameSpace) != null;
        }

        /// <summary>
        /// A missing schemaversion, or one containing "1.2", means 1.2. Any other text, e.g. "CAM
        /// 1.3" or "2004 3rd Edition", means 2004.
        /// </summary>
        private ScormVersion GetScormVersion(XmlNode manifestNode)
        {
            try
            {
                var node = manifestNode.SelectSingleNode(
                  "child::a:metadata/a:schemaversion", _xmlNameSpace);
                if (node == null)
                    return ScormVersion.Scorm12;
                if (node.InnerText.Contains("1.2"))
                    return ScormVersion.Scorm12;
                return ScormVersion.Scorm2004;
            }
            catch (Exception)
            {
                // VersionMissing is reported first, then the exception is rethrown to Parse.
                if (OnError != null)
                    OnError.Invoke(this, new ErrorEventArgs() { Type = ErrorEventArgs.ErrorType.VersionMissing });
                throw;
            }
        }
    }
}
