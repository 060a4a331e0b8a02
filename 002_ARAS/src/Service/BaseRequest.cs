/*
 * Base for requests, giving each a BranchId and a SystemTypeId.
 */
namespace ARAS.Service
{
    public class BaseRequest
    {
        public int BranchId { get; set; }
        public int SystemTypeId { get; set; }
    }
}
