using Framework.Base;
using Service.Attachment.Content.Request;
using Service.Attachment.Content.Response;

namespace Service.Attachment.Content;

public interface IContentService
{
    /// <summary>
    /// The content of a section detail of the presented lesson, with its file and whether the user has completed it.
    /// </summary>
    GetContentResponse GetContent(GetContentRequest request);

    /// <summary>
    /// As GetContent, for public content (of the content repository).
    /// </summary>
    GetContentResponse GetContentDetailFromContentRepository(GetContentRequest request);

    /// <summary>
    /// As GetContent, for the content of a free (sample) section detail.
    /// </summary>
    GetContentResponse GetFreeContent(GetContentRequest request);

    /// <summary>
    /// Marks the content completed by the user, once, and gives him its score when it has one.
    /// </summary>
    BaseResponse CompleteContent(CompleteContentRequest request);
}
