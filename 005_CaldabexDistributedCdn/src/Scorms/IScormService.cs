using System.ServiceModel;

namespace Caldabex.Distributed.Cdn.Scorms
{
    /// <summary>
    /// This contract is a small wcf service to unzip scorm files
    /// it uses SharpZipLib package
    /// </summary>
    [ServiceContract]
    public interface IScormService
    {
        /// <summary>
        /// Path is relative to the site root; file names the zip inside that folder.
        /// </summary>
        [OperationContract]
        void UnzipFile(string path, string file);

    }
}
