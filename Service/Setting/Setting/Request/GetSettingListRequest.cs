using Framework.Base;
using Framework.Enums;

namespace Service.Setting.Setting.Request;

public class GetSettingListRequest : BaseServiceRequest
{
    public GetSettingListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// Which definitions: DefinitionTable (the default) or System (every definition).
    /// </summary>
    public EDefinitionType Type { get; set; } = EDefinitionType.DefinitionTable;
}
