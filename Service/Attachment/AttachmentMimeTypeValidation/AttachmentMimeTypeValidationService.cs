/*
 * Answers a branch's allowed MIME types. The repository fetches the rows by the request's branch,
 * and the message is built for the same request with the default Success code.
 */
using Data.Attachment.AttachmentMimeTypeValidation.Dto;
using Data.UnitOfWork;
using Service.Attachment.AttachmentMimeTypeValidation.Request;

namespace Service.Attachment.AttachmentMimeTypeValidation;

public class AttachmentMimeTypeValidationService : BaseService, IAttachmentMimeTypeValidationService
{
    public AttachmentMimeTypeValidationService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// The items come straight from the repository, with no filtering, paging or status check, so
    /// an empty result still answers Success.
    /// </summary>
    public ListResponse<GetAllByMimeType> GetAllAttachmentMimeTypeValidation(GetAllAttachmentMimeTypeValidationRequest request)
    {
        return new ListResponse<GetAllByMimeType>
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.AttachmentMimeTypeValidationRepository.GetAllByMimeType(request.BranchId)
        };
    }
}
