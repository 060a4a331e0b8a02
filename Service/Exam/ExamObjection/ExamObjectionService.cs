/*
 * Records and lists users' objections to their exam scores through the unit of work's
 * repositories. CreateExamObjection adds an objection only after checking the exam, its lesson,
 * its objection window, the text and the user's score row; GetExamObjection reads the user's
 * objections on an exam, oldest id first, and loads each one's feedback with its own query.
 */
using Data.UnitOfWork;
using Framework.Enums;
using Service.Exam.ExamObjection.Dto;
using Service.Exam.ExamObjection.Request;

namespace Service.Exam.ExamObjection;

public class ExamObjectionService : BaseService, IExamObjectionService
{
    public ExamObjectionService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public RowResponse CreateExamObjection(CreateExamObjectionRequest request)
    {
        var objection = request.ExamObjection;
        var parameters = new { ExamId = objection.ExamId ?? 0, request.CurrentUser.UserId };
        var exam = UnitOfWork.ExamRepository.Get(parameters.ExamId);
        // Any failed check answers OperationUnsuccessful with no id: no exam (a null ExamId is
        // looked up as 0), another lesson, objections not on (null counts as off), an expiry at or
        // before now, blank text, or no score row for the user; a null expiry date compares false
        // and does not block.
        if (exam == null || exam.EntityId != objection.PresentedLessonId || exam.IsObjectionable != true || exam.ObjectionExpireDate <= DateTime.Now
            || string.IsNullOrWhiteSpace(objection.Objection) || !UnitOfWork.ExamScoreRepository.Exist("where ExamId=@ExamId and UserId=@UserId", parameters))
            return new RowResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.OperationUnsuccessful) };

        // A null id from Add is answered as 0 beside the success message.
        return new RowResponse
        {
            MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.OperationSuccessful),
            Id = UnitOfWork.ExamObjectionRepository.Add(new Model.Exam.ExamObjection
                { Objection = objection.Objection, UserId = parameters.UserId, ExamId = parameters.ExamId, CreateDateTime = DateTime.Now }) ?? 0
        };
    }

    public ListResponse<ExamObjectionItemDto> GetExamObjection(GetExamObjectionRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.OperationSuccessful),
        Items = UnitOfWork.ExamObjectionRepository
            .GetList("where ExamId=@ExamId and UserId=@UserId", new { request.ExamId, request.CurrentUser.UserId })
            .OrderBy(o => o.ExamObjectionId)
            .Select(o => new ExamObjectionItemDto
            {
                Objection = o,
                FeedBacks = UnitOfWork.ExamObjectionFeedBackRepository
                    .GetList("where ExamObjectionId=@ExamObjectionId", new { o.ExamObjectionId }).OrderBy(f => f.ExamObjectionFeedBackId).ToList()
            }).ToList()
    };
}
