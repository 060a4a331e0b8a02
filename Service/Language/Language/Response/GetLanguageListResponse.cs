/*
 * Returns the branch's language rows, ordered by id, beside the base message.
 */
using Framework.Base;

namespace Service.Language.Language.Response;

public class GetLanguageListResponse : BaseResponse
{
    public List<Model.Language.Language> Languages { get; set; }
}
