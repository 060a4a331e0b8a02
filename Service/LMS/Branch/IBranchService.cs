using Framework.Base;
using Service.LMS.Branch.Response;

namespace Service.LMS.Branch;

public interface IBranchService
{
    /// <summary>
    /// The branch whose symbol occurs in the URL; RecordNotFound (branch 0) when none does or no URL was given.
    /// </summary>
    GetBranchIdResponse GetBranchId(string url);

    /// <summary>Every branch, in its order (OrderIndex, then id).</summary>
    ListResponse<Model.LMS.Branch> GetBranchList(BaseRequest baseRequest);
}
