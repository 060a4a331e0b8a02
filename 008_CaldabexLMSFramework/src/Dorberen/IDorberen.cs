/*
 * Async contract for logging in and posting PostValue to the path given as Patch.
 */
using System.Threading.Tasks;
using Caldabex.LMS.Framework.Dorberen.ViewModel;

namespace Caldabex.LMS.Framework.Dorberen
{
    public interface IDorberen
    {
        Task<DorberenBaseResponse> Login();
        Task<DorberenBaseResponse> Connection(object PostValue, string Patch);
    }
}
