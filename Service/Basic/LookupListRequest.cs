using Framework.Base;
using Framework.Helper;

namespace Service.Basic;

/// <summary>A page of a lookup list: the paging and sorting the body gave.</summary>
public abstract class LookupListRequest : BaseServiceRequest
{
    protected LookupListRequest(BaseRequest baseRequest, CollectionHelper collectionHelper) : base(baseRequest)
    {
        CollectionHelper = collectionHelper;
    }

    public CollectionHelper CollectionHelper { get; }
}
