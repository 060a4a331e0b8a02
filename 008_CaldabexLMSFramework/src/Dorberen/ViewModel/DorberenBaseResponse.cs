/*
 * A response class with no members, carrying no data itself.
 */
namespace Caldabex.LMS.Framework.Dorberen.ViewModel
{
    public class DorberenBaseResponse
    {
    }
}
