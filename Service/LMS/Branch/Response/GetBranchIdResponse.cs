using Framework.Base;

namespace Service.LMS.Branch.Response;

public class GetBranchIdResponse : BaseResponse
{
    /// <summary>0 when no branch's symbol is in the URL (the Api then takes the default branch).</summary>
    public int BranchId { get; set; }
}
