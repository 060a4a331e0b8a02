using Service.Faq.Request;
using Service.Faq.Response;

namespace Service.Faq;

public interface IFaqService
{
    /// <summary>
    /// The branch's questions and answers, in the order they were written.
    /// </summary>
    GetFaqListResponse GetFaqList(GetFaqListRequest request);
}
