/*
 * Response listing the disabled modules as full module models.
 */
using Framework.Base;

namespace Service.Basic.DisabledModule.Response;

public class DisabledModuleResponse : BaseResponse
{
    public List<Model.Basic.Module> Items { get; set; }
}
