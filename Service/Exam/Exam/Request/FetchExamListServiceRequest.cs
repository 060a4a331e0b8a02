/*
 * Asks for a page of the user's current or past exams, with the CollectionHelper the caller passes
 * in as is.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Exam.Exam.Request;

public class FetchExamListServiceRequest : BaseServiceRequest
{
    public FetchExamListServiceRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest)
    {
        CollectionHelper = collectionHelper;
    }

    public CollectionHelper CollectionHelper { get; set; }
}
