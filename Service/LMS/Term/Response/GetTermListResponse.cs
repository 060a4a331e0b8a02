using Framework.Base;
using Service.LMS.Term.Dto;

namespace Service.LMS.Term.Response;

public class GetTermListResponse : BaseResponse
{
    public List<TermDto> Items { get; set; }
}
