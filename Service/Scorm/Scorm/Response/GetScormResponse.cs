using Data.Scorm.Scorm.DTo;
using Framework.Base;

namespace Service.Scorm.Scorm.Response;

/// <summary>
/// The package; the caller reads its manifest from the CDN (the unpacked FileName) and sets its title and the first
/// organization's items.
/// </summary>
public class GetScormResponse : BaseResponse
{
    public GetScormDetailDto Scorm { get; set; }
    public string FileName { get; set; }
    public string ScormFileTitle { get; set; }
    public List<OrganizationItem> Organizations { get; set; } = new();
}

/// <summary>
/// An item of the manifest's organization; IdentifieRref is the CDN address of the resource it opens.
/// </summary>
public class OrganizationItem
{
    public string Title { get; set; }
    public string Identifier { get; set; }
    public bool Isvisible { get; set; }
    public string IdentifieRref { get; set; }
}
