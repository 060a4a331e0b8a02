/*
 * Manifest engine whose GenerateManifestFromXmlNode returns null for any node. It only hands the
 * namespace manager to the base class.
 */
using System.Security.Cryptography;
using System.Xml;
using Caldabex.LMS.Framework.Exceptions;
using Resource = Caldabex.LMS.Framework.ScormEngine.Resource;

namespace Caldabex.LMS.Framework.ScormEngine
{
    public class EngineNull : AbstractEngine
    {
        public EngineNull(XmlNamespaceManager ns) : base(ns)
        {

        }
        public override ScormManifest GenerateManifestFromXmlNode(XmlNode manifest)
        {
            return null;
        }
    }
}
