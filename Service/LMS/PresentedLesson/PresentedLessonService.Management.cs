/*
 * Creates, edits and deletes presented lessons of the request's branch, and enrols users on them,
 * for management screens and other systems. Adding goes through Insert. Every edit goes through
 * Update, which reports RecordNotFound when the lesson is not in the branch and saves only when
 * the change delegate answers Success. Fill copies the shared fields. Validate then checks, before
 * any save, that the code is unique in the branch and that the term and lesson are the branch's
 * own or global. Lookups by code use UserRoleService.FindPresentedLesson, and results are wrapped
 * by the List helper this partial class shares.
 */
using Framework.Base;
using Framework.Enums;
using Service.LMS.PresentedLesson.Dto;
using Service.LMS.PresentedLesson.Request;
using Service.LMS.PresentedLesson.Response;
using Service.Membership.UserRole;

namespace Service.LMS.PresentedLesson;

/// <summary>
/// Management and the other systems' calls.
/// </summary>
public partial class PresentedLessonService
{
    /// <summary>
    /// Without a code, all of the branch's lessons are returned, ordered by id. With a code, the
    /// one-element array holds FindPresentedLesson's result and Where drops a null, so an unknown
    /// code gives an empty list rather than a null item.
    /// </summary>
    public ListResponse<Model.LMS.PresentedLesson> GetPresentedLessonList(BaseRequest request, string presentedLessonCode) =>
        List(request, string.IsNullOrEmpty(presentedLessonCode)
            ? UnitOfWork.PresentedLessonRepository.GetList("where BranchId=@BranchId", new { request.BranchId }).OrderBy(a => a.PresentedLessonId)
            : new[] { UserRoleService.FindPresentedLesson(UnitOfWork, request.BranchId, presentedLessonCode) }.Where(a => a != null));

    /// <summary>
    /// The request serves both as the context (branch, messages) and as the item to insert.
    /// </summary>
    public AddPresentedLessonResponse AddPresentedLesson(AddPresentedLessonRequest request) => Insert(request, request);

    /// <summary>
    /// Each item is validated and inserted on its own, so one failing item does not stop the rest.
    /// A null Items gives an empty result. Select is lazy, but List calls ToList, so all the
    /// inserts run within this call.
    /// </summary>
    public ListResponse<AddPresentedLessonResponse> CreatePresentedLesson(CreatePresentedLessonRequest request) =>
        List(request, (request.Items ?? new List<AddPresentedLessonRequest>()).Select(item => Insert(request, item)));

    public AddPresentedLessonResponse IntegrationAddPresentedLesson(IntegrationAddPresentedLessonRequest request)
    {
        if (string.IsNullOrWhiteSpace(request.PresentedLessonCode))
            return new AddPresentedLessonResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.BAD_REQUEST) };
        var parameters = new { request.BranchId, LessonCode = request.PresentedLessonCode };
        // The lesson is looked up only among the branch's own lessons, not global ones. When it is
        // absent, a new external lesson is created whose lesson code is the presented lesson's
        // code. If Add returns null, the id falls to 0 and is still passed on to Insert.
        var lessonId = UnitOfWork.LessonRepository.Get("where BranchId=@BranchId and LessonCode=@LessonCode", parameters)?.LessonId
                       ?? UnitOfWork.LessonRepository.Add(new Model.LMS.Lesson
                       {
                           Lessontitle = request.PresentedLessonTitle, LessonCode = request.PresentedLessonCode, BranchId = request.BranchId,
                           Source = (int)ESource.External, CreateDateTime = DateTime.Now
                       }) ?? 0;
        // Only these fields are carried over, so dates, place, hour and the other optional fields
        // stay unset on the new lesson.
        return Insert(request, new AddPresentedLessonRequest
        {
            DepartmentId = request.DepartmentId, PresentedLessonTitle = request.PresentedLessonTitle, PresentedLessonCode = request.PresentedLessonCode,
            TermId = request.TermId, LessonId = lessonId, PassScore = request.PassScore
        });
    }

    /// <summary>
    /// The department link is replaced only when validation passes and a DepartmentId above 0 is
    /// given. A DepartmentId of 0 keeps the existing links. The replacement runs inside the
    /// delegate, before Update saves the lesson row.
    /// </summary>
    public BaseResponse UpdatePresentedLesson(UpdatePresentedLessonRequest request) =>
        Update(request, Find(request, request.PresentedLessonId), presentedLesson =>
        {
            Fill(presentedLesson, request);
            var statusCode = Validate(presentedLesson);
            if (statusCode == EBaseMessageStatusCode.Success && request.DepartmentId > 0)
            {
                UnitOfWork.PresentedLessonDepartmentRepository.DeleteList("where PresentedLessonId=@PresentedLessonId", new { request.PresentedLessonId });
                UnitOfWork.PresentedLessonDepartmentRepository.AddPresentedLessonDepartment(request.PresentedLessonId, request.DepartmentId);
            }
            return statusCode;
        });

    /// <summary>
    /// This edit finds the lesson by code within the branch instead of by id, and leaves its
    /// department links untouched.
    /// </summary>
    public BaseResponse UpdateJamPresentedLesson(UpdateJamPresentedLessonRequest request) =>
        Update(request, UserRoleService.FindPresentedLesson(UnitOfWork, request.BranchId, request.PresentedLessonCode), presentedLesson =>
        {
            Fill(presentedLesson, request);
            return Validate(presentedLesson);
        });

    /// <summary>
    /// Only the title, code and pass score change. Validate still runs, so a code already used by
    /// another lesson of the branch gives DuplicatedRecord and nothing is saved.
    /// </summary>
    public BaseResponse UpdatePresentedLessonById(UpdatePresentedLessonByIdRequest request) =>
        Update(request, Find(request, request.PresentedLessonId), presentedLesson =>
        {
            presentedLesson.PresentedLessonTitle = request.PresentedLessonTitle;
            presentedLesson.PresentedLessonCode = request.PresentedLessonCode;
            presentedLesson.PassScore = request.PassScore;
            return Validate(presentedLesson);
        });

    /// <summary>
    /// There is no validation here: the active flag is the only change, so a lesson that is found
    /// is always saved.
    /// </summary>
    public BaseResponse ChangePresentedLessonActiveStatus(ChangePresentedLessonActiveStatusRequest request) =>
        Update(request, Find(request, request.PresentedLessonId), presentedLesson =>
        {
            presentedLesson.IsActive = request.IsActive;
            return EBaseMessageStatusCode.Success;
        });

    /// <summary>
    /// Dependent rows go first: the department links, then the user roles of entity type
    /// PresentedLesson with this id, and last the lesson row itself. A lesson of another branch
    /// reads as RecordNotFound, and nothing is deleted.
    /// </summary>
    public BaseResponse DeletePresentedLesson(DeletePresentedLessonRequest request)
    {
        var presentedLesson = Find(request, request.PresentedLessonId);
        if (presentedLesson == null)
            return new BaseResponse(GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound));
        var parameters = new { request.PresentedLessonId, EntityType = (int)EEntityType.PresentedLesson };
        UnitOfWork.PresentedLessonDepartmentRepository.DeleteList("where PresentedLessonId=@PresentedLessonId", parameters);
        UnitOfWork.UserRoleRepository.DeleteList("where EntityType=@EntityType and EntityId=@PresentedLessonId", parameters);
        UnitOfWork.PresentedLessonRepository.Delete(presentedLesson);
        return new BaseResponse(GenerateMessageResponse(request));
    }

    /// <summary>
    /// An unknown lesson code fails the whole call with an empty list. Otherwise each user gets his
    /// own result: RecordNotFound when the user name is not found in the branch, or else the status
    /// AddUserRole answers. For example, two names with one unknown give two items, one of them
    /// RecordNotFound.
    /// </summary>
    public ListResponse<AddUserToPresentedLessonResponse> AddUserToPresentedLesson(AddUserToPresentedLessonRequest request)
    {
        var presentedLesson = UserRoleService.FindPresentedLesson(UnitOfWork, request.BranchId, request.PresentedLessonCode);
        if (presentedLesson == null)
            return new ListResponse<AddUserToPresentedLessonResponse>
            {
                MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound), Items = new()
            };
        return List(request, (request.UserItems ?? new List<PresentedLessonUserItem>()).Select(item => new AddUserToPresentedLessonResponse
        {
            Username = item.Username,
            MessageResponse = GenerateMessageResponse(request,
                UnitOfWork.UserRepository.GetUserByUsername(request.BranchId, item.Username) is { } user
                    ? UserRoleService.AddUserRole(UnitOfWork, request.BranchId, user.UserId, item.RoleId, EEntityType.PresentedLesson, presentedLesson.PresentedLessonId)
                    : EBaseMessageStatusCode.RecordNotFound)
        }));
    }

    public ListResponse<PresentedLessonUserInfoDto> GetAllPresentedLessonUserInfo(GetAllPresentedLessonUserInfoRequest request)
    {
        var presentedLesson = UserRoleService.FindPresentedLesson(UnitOfWork, request.BranchId, request.PresentedLessonCode);
        if (presentedLesson == null)
            return new ListResponse<PresentedLessonUserInfoDto>
            {
                MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound), Items = new()
            };
        // Progress rows are grouped by user and the highest value is kept, so a user with rows of
        // 40 and 75 shows 75. A role holder with no progress row gets 0 through GetValueOrDefault.
        var progress = UnitOfWork.PresentedLessonProgressRepository.GetList("where PresentedLessonId=@PresentedLessonId", new { presentedLesson.PresentedLessonId })
            .GroupBy(a => a.UserId).ToDictionary(a => a.Key, a => a.Max(b => b.Progress));
        return List(request, UserRoleService.EntityUserRoles<PresentedLessonUserInfoDto>(UnitOfWork, request.BranchId, EEntityType.PresentedLesson,
            presentedLesson.PresentedLessonId, (item, user) =>
            {
                item.FirstName = user.FirstName;
                item.LastName = user.LastName;
                item.Email = user.Email;
                item.IsActive = user.IsActive;
                item.Progress = progress.GetValueOrDefault(user.UserId);
            }));
    }

    /// <summary>
    /// Adds the item as an active lesson of the request's branch, linked to its department.
    /// </summary>
    private AddPresentedLessonResponse Insert(BaseRequest request, AddPresentedLessonRequest item)
    {
        // A new lesson always starts active and marked as external. Its id is 0 while Validate
        // runs, so the id exclusion in the duplicate check skips only a row with id 0, and the
        // code is compared against the branch's saved lessons.
        var presentedLesson = new Model.LMS.PresentedLesson
        {
            BranchId = request.BranchId, IsActive = true, Source = (int)ESource.External, CreateDateTime = DateTime.Now
        };
        Fill(presentedLesson, item);
        var statusCode = Validate(presentedLesson);
        // When validation fails, nothing is written, and the response carries id 0 with the
        // failing status.
        if (statusCode == EBaseMessageStatusCode.Success)
        {
            presentedLesson.PresentedLessonId = UnitOfWork.PresentedLessonRepository.Add(presentedLesson) ?? 0;
            // The department link needs the id that Add returned, so it is added after the insert.
            // A DepartmentId of 0 adds no link.
            if (item.DepartmentId > 0)
                UnitOfWork.PresentedLessonDepartmentRepository.AddPresentedLessonDepartment(presentedLesson.PresentedLessonId, item.DepartmentId);
        }
        return new AddPresentedLessonResponse
        {
            MessageResponse = GenerateMessageResponse(request, statusCode),
            PresentedLessonId = presentedLesson.PresentedLessonId,
            PresentedLessonCode = presentedLesson.PresentedLessonCode
        };
    }

    /// <summary>
    /// Saves the branch's lesson when change, which sets its fields, answers Success; RecordNotFound without a lesson.
    /// </summary>
    private BaseResponse Update(BaseRequest request, Model.LMS.PresentedLesson presentedLesson, Func<Model.LMS.PresentedLesson, EBaseMessageStatusCode> change)
    {
        // change runs only on a found lesson, and its status decides whether to save.
        // UpdateDateTime is stamped only when the save goes ahead.
        var statusCode = presentedLesson == null ? EBaseMessageStatusCode.RecordNotFound : change(presentedLesson);
        if (statusCode == EBaseMessageStatusCode.Success)
        {
            presentedLesson.UpdateDateTime = DateTime.Now;
            UnitOfWork.PresentedLessonRepository.Update(presentedLesson);
        }
        return new BaseResponse(GenerateMessageResponse(request, statusCode));
    }

    /// <summary>
    /// DuplicatedRecord when another lesson of the branch has the code; RecordNotFound when the term or the lesson is
    /// neither the branch's nor global.
    /// </summary>
    private EBaseMessageStatusCode Validate(Model.LMS.PresentedLesson presentedLesson)
    {
        // A null or empty code skips the duplicate check, so several lessons may share having no
        // code. Excluding the lesson's own id lets an update keep its current code.
        if (!string.IsNullOrEmpty(presentedLesson.PresentedLessonCode) && UnitOfWork.PresentedLessonRepository.Exist(
                "where BranchId=@BranchId and PresentedLessonCode=@PresentedLessonCode and PresentedLessonId<>@PresentedLessonId",
                new { presentedLesson.BranchId, presentedLesson.PresentedLessonCode, presentedLesson.PresentedLessonId }))
            return EBaseMessageStatusCode.DuplicatedRecord;
        // The term and the lesson must each exist and be the branch's own or global. Because of
        // &&, the lesson query runs only when the term is found.
        var found = UnitOfWork.TermRepository.Exist("where TermId=@TermId and (BranchId=@BranchId or IsGlobal=1)", new { presentedLesson.TermId, presentedLesson.BranchId })
                    && UnitOfWork.LessonRepository.Exist("where LessonId=@LessonId and (BranchId=@BranchId or IsGlobal=1)", new { presentedLesson.LessonId, presentedLesson.BranchId });
        return found ? EBaseMessageStatusCode.Success : EBaseMessageStatusCode.RecordNotFound;
    }

    /// <summary>
    /// Matching on the branch as well as the id makes another branch's lesson read as not found,
    /// which every id-based edit and delete relies on.
    /// </summary>
    private Model.LMS.PresentedLesson Find(BaseRequest request, int presentedLessonId) =>
        UnitOfWork.PresentedLessonRepository.Get("where PresentedLessonId=@PresentedLessonId and BranchId=@BranchId", new { PresentedLessonId = presentedLessonId, request.BranchId });

    /// <summary>
    /// Copies the fields that every request kind shares. Term and lesson are copied only from an
    /// AddPresentedLessonRequest or its subclasses, so other request kinds keep the stored term and
    /// lesson.
    /// </summary>
    private static void Fill(Model.LMS.PresentedLesson presentedLesson, PresentedLessonFieldsRequest fields)
    {
        presentedLesson.LessonGroup = fields.LessonGroup;
        presentedLesson.PresentedLessonTitle = fields.PresentedLessonTitle;
        presentedLesson.PresentedLessonCode = fields.PresentedLessonCode;
        presentedLesson.Hour = fields.Hour;
        presentedLesson.PlaceTitle = fields.PlaceTitle;
        presentedLesson.Description = fields.Description;
        presentedLesson.BeginDate = fields.BeginDate;
        presentedLesson.EndDate = fields.EndDate;
        presentedLesson.PassScore = fields.PassScore;
        presentedLesson.Licensor = fields.Licensor;
        if (fields is AddPresentedLessonRequest lesson)
        {
            presentedLesson.TermId = lesson.TermId;
            presentedLesson.LessonId = lesson.LessonId;
        }
    }
}
