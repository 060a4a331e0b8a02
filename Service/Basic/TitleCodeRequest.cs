using Framework.Base;

namespace Service.Basic;

/// <summary>A lookup row's Title and Code, as its create and update requests carry them.</summary>
public abstract class TitleCodeRequest : BaseServiceRequest
{
    protected TitleCodeRequest()
    {
    }

    protected TitleCodeRequest(BaseRequest baseRequest, string title, string code) : base(baseRequest)
    {
        Title = title;
        Code = code;
    }

    public string Title { get; set; }
    public string Code { get; set; }
}
