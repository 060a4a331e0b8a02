/*
 * Holds the resource key and value pairs read for one branch and language.
 */
using Data.Resource.ResourceValue.Dtos;
using Framework.Base;

namespace Service.Resources.ResourceValue.Response;

public class GetResourceValueLanguageResponse : BaseResponse
{
    public List<CustomResourceValueDto> Items { get; set; }
}
