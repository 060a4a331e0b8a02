/*
 * WCF contract with one operation that returns a folder's total file size in bytes.
 */
using System.ServiceModel;

namespace Caldabex.Distributed.Cdn.FileSizes
{
    [ServiceContract]
    public interface IFileSizesService
    {
        [OperationContract]
        long GetDirectorySize(string Folderpatch);
    }
}
