/*
 * Requests for the educational-certificate list and for one certificate's creation, change and
 * deletion. The list request forwards its collection helper, title and code go to
 * TitleCodeRequest, and the row id is added for update and delete.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Basic.EducationalCertificate.Request;

/// <summary>
/// This request has no parameterless constructor, so it is never bound directly and is always built
/// from a BaseRequest and a collection helper.
/// </summary>
public class GetEducationalCertificateListRequest : LookupListRequest
{
    public GetEducationalCertificateListRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest, collectionHelper)
    {
    }
}

public class CreateEducationalCertificateRequest : TitleCodeRequest
{
    public CreateEducationalCertificateRequest()
    {
    }

    public CreateEducationalCertificateRequest(BaseRequest baseRequest, string title, string code) : base(baseRequest, title, code)
    {
    }
}

public class UpdateEducationalCertificateRequest : TitleCodeRequest
{
    public UpdateEducationalCertificateRequest()
    {
    }

    public UpdateEducationalCertificateRequest(BaseRequest baseRequest, int educationalCertificateId, string title, string code) : base(baseRequest, title, code)
    {
        EducationalCertificateId = educationalCertificateId;
    }

    /// <summary>
    /// Filled by the constructor, or by model binding for a bound body.
    /// </summary>
    public int EducationalCertificateId { get; set; }
}

public class DeleteEducationalCertificateRequest : BaseServiceRequest
{
    public DeleteEducationalCertificateRequest()
    {
    }

    public DeleteEducationalCertificateRequest(BaseRequest baseRequest, int educationalCertificateId) : base(baseRequest)
    {
        EducationalCertificateId = educationalCertificateId;
    }

    /// <summary>
    /// The delete request carries only this id beside the copied base request.
    /// </summary>
    public int EducationalCertificateId { get; set; }
}
