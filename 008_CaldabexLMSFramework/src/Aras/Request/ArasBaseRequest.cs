/*
 * Base for request bodies whose branch and system type ArasProvider fills in before posting.
 */
namespace Caldabex.LMS.Framework.Aras.Request
{
    public class ArasBaseRequest
    {
        public int BranchId { get; set; }

        public int SystemTypeId { get; set; }
    }
}
