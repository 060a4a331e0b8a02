using Framework.Base;
using Service.H5P.H5P.Request;
using Service.H5P.H5P.Response;

namespace Service.H5P.H5P;

public interface IH5PService
{
    /// <summary>
    /// The H5P item of a section detail of the presented lesson, with whether the user has completed it.
    /// </summary>
    GetH5PResponse GetH5P(GetH5PRequest request);

    /// <summary>
    /// As GetH5P, for a public item (of the content repository).
    /// </summary>
    GetH5PResponse GetH5PDetailFromContentRepository(GetH5PRequest request);

    /// <summary>
    /// As GetH5P, for the item of a free (sample) section detail.
    /// </summary>
    GetH5PResponse GetFreeH5P(GetH5PRequest request);

    /// <summary>
    /// Marks the item completed by the user, once, and gives him its score when it has one.
    /// </summary>
    BaseResponse CompleteH5P(CompleteH5PRequest request);
}
