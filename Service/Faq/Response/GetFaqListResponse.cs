/*
 * FAQ list answer: the message plus the branch's entries.
 */
using Framework.Base;

namespace Service.Faq.Response;

public class GetFaqListResponse : BaseResponse
{
    public List<Model.Faq.Faq> Items { get; set; }
}
