/*
 * Row shape for a localized value paired with its resource key text.
 */
namespace Data.Resource.ResourceValue.Dtos;

public class CustomResourceValueDto
{
    public string ResourceKey { get; set; }
    public string Value { get; set; }
    public int LanguageId { get; set; }
}
