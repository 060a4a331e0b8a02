using Data.UnitOfWork;
using Service.Attachment.AttachmentMimeTypeValidation.Request;
using Service.Attachment.AttachmentMimeTypeValidation.Response;

namespace Service.Attachment.AttachmentMimeTypeValidation;

public class AttachmentMimeTypeValidationService : BaseService, IAttachmentMimeTypeValidationService
{
    public AttachmentMimeTypeValidationService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetAllAttachmentMimeTypeValidationResponse GetAllAttachmentMimeTypeValidation(GetAllAttachmentMimeTypeValidationRequest request)
    {
        return new GetAllAttachmentMimeTypeValidationResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.AttachmentMimeTypeValidationRepository.GetAllByMimeType(request.BranchId)
        };
    }
}
