/*
 * Returns the list of allowed attachment MIME types for the branch through a per-branch
 * read-through cache. A null read counts as a miss, and the service is queried. The result is
 * returned either way and stored for six hours only when it has at least one item.
 */
using Framework.Attributes;
using Microsoft.AspNetCore.Cors;
using Microsoft.AspNetCore.Mvc;
using Service.Attachment.AttachmentMimeTypeValidation;
using Service.Attachment.AttachmentMimeTypeValidation.Request;
using System.Linq;
using Framework.Cache;

namespace Api.Areas.Attachment;

/// <summary>
/// کنترلر مربوط به اعتبار سنجی پسوند اتچمنت ها
/// </summary>
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class AttachmentMimeTypeValidationController : BaseApi
{
    private readonly IAttachmentMimeTypeValidationService _attachmentMimeTypeValidationService;

    public AttachmentMimeTypeValidationController(IAttachmentMimeTypeValidationService attachmentMimeTypeValidationService) : base()
    {
        _attachmentMimeTypeValidationService = attachmentMimeTypeValidationService;
    }

    [HttpGet("GetAllAttachmentMimeTypeValidation")]
    public IActionResult GetAllAttachmentMimeTypeValidation()
    {
        // The key holds only the branch id, so all users of a branch share one entry.
        var cacheKey = $"Api-BranchId:{BaseRequest.BranchId}-GetAllAttachmentMimeTypeValidation";

        var cachedValue = CacheManager.Read(cacheKey);

        if (cachedValue == null)
        {
            var response = _attachmentMimeTypeValidationService.GetAllAttachmentMimeTypeValidation(new(BaseRequest));

            cachedValue = response;

            // An empty list is not cached, so each call queries the service until items exist.
            if (response.Items.Any())
            {
                CacheManager.Write(cacheKey, cachedValue, ECacheTime.Hour6);
            }
        }

        return BaseResult(cachedValue);
    }
}
