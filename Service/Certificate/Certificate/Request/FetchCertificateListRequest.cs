/*
 * Carries the paging and sorting for the certificate list; when CollectionHelper is null, the
 * service replaces it with a default.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Certificate.Certificate.Request;

public class FetchCertificateListRequest : BaseServiceRequest
{
    public FetchCertificateListRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest)
    {
        CollectionHelper = collectionHelper;
    }

    public CollectionHelper CollectionHelper { get; set; }
}
