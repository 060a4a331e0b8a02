/*
 * Manages which users of the request's branch hold which roles on an entity, such as a branch or a
 * presented lesson. Public methods turn requests into responses through the private Message and
 * List helpers. The add and delete rules live in AddUserRole and DeleteUserRole, so the by-id path
 * and the by-user-name-and-lesson-code path share them. BranchRoleNames is reloaded on each call;
 * it both checks that a role belongs to the branch and supplies role titles. The internal static
 * members take the unit of work as a parameter and can be called without an instance of the
 * service.
 */
using Data.Membership.UserRole.Dtos;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Service.Membership.UserRole.Request;

namespace Service.Membership.UserRole;

public class UserRoleService : BaseService, IUserRoleService
{
    public UserRoleService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// Expands each of the signed-in user's role rows into one row per operation of its role,
    /// dropping rows whose role is not a role of the branch. Example: a row with role 5 whose
    /// operations are 10 and 11 gives two DTOs, with OperationId 10 and 11 and the role's name as
    /// Title. A role with no operations gives no row.
    /// </summary>
    public ListResponse<UserRoleDto> GetAllUserRoleList(GetUserRoleListRequest request)
    {
        var roles = BranchRoleNames(UnitOfWork, request.BranchId);
        // A lookup rather than a dictionary: indexing a role id it lacks yields an empty sequence
        // instead of throwing.
        var operations = UnitOfWork.RoleRepository.GetAllBranchRoleOperationList(request.BranchId).ToLookup(a => a.RoleId, a => a.OperationId);
        return List(request, UnitOfWork.UserRoleRepository.GetList("where UserId=@UserId", new { request.CurrentUser.UserId })
            .Where(a => roles.ContainsKey(a.RoleId))
            .SelectMany(a => operations[a.RoleId].Select(operationId => new UserRoleDto
            {
                RoleId = a.RoleId, EntityId = a.EntityId, EntityType = a.EntityType, OperationId = operationId, Title = roles[a.RoleId],
                UserId = a.UserId, Username = request.CurrentUser.UserName
            })));
    }

    /// <summary>
    /// Unlike GetAllUserRoleList, OperationId is left unset and rows whose role is outside the
    /// branch are kept, with a null Title.
    /// </summary>
    public ListResponse<UserRoleDto> GetUserRoleList(GetUserRoleListRequest request) =>
        List(request, EntityUserRoles<UserRoleDto>(UnitOfWork, request.BranchId, request.EntityType, request.EntityId));

    /// <summary>
    /// Wraps the status code of the shared add rules; UserId, RoleId and the entity come straight
    /// from the request.
    /// </summary>
    public BaseResponse AddUserRole(SetUserRoleRequest request) =>
        Message(request, AddUserRole(UnitOfWork, request.BranchId, request.UserId, request.RoleId, request.EntityType, request.EntityId));

    public BaseResponse UpdateUserRole(SetUserRoleRequest request)
    {
        // The new role must be a role of the request's branch. Only RoleId and UpdateDateTime
        // change, so the row keeps its other fields as loaded.
        var userRole = UnitOfWork.UserRoleRepository.GetUserRole(request.UserId, request.EntityType, request.EntityId);
        if (userRole == null || !BranchRoleNames(UnitOfWork, request.BranchId).ContainsKey(request.RoleId))
            return Message(request, EBaseMessageStatusCode.RecordNotFound);
        userRole.RoleId = request.RoleId;
        userRole.UpdateDateTime = DateTime.Now;
        UnitOfWork.UserRoleRepository.Update(userRole);
        return Message(request, EBaseMessageStatusCode.Success);
    }

    public BaseResponse DeleteUserRole(DeleteUserRoleRequest request) =>
        Message(request, DeleteUserRole(request.UserId, request.EntityType, request.EntityId));

    public BaseResponse IntegrationAddUserToPresentedLesson(IntegrationAddUserToPresentedLessonRequest request)
    {
        // Both lookups run before the check. An id of 0 means the user name or lesson code was not
        // found in the branch, and either one gives RecordNotFound without reaching AddUserRole.
        var (userId, presentedLessonId) = FindUserAndPresentedLesson(request);
        return Message(request, userId == 0 || presentedLessonId == 0 ? EBaseMessageStatusCode.RecordNotFound
            : AddUserRole(UnitOfWork, request.BranchId, userId, request.RoleId, EEntityType.PresentedLesson, presentedLessonId));
    }

    public BaseResponse RemoveUserFromPresentedLesson(RemoveUserFromPresentedLessonRequest request)
    {
        var (userId, presentedLessonId) = FindUserAndPresentedLesson(request);
        // Same lookups as the add path, so an unknown user name or lesson code gives
        // RecordNotFound before anything is deleted.
        return Message(request, userId == 0 || presentedLessonId == 0 ? EBaseMessageStatusCode.RecordNotFound
            : DeleteUserRole(userId, EEntityType.PresentedLesson, presentedLessonId));
    }

    public ListResponse<UserRoleDto> JamGetUserRoleList(JamGetUserRoleListRequest request)
    {
        var presentedLesson = FindPresentedLesson(UnitOfWork, request.BranchId, request.PresentedLessonCode);
        // An empty user name means no filter and counts as found; a given name must belong to a
        // user of the branch.
        var hasUser = string.IsNullOrEmpty(request.UserName) || UnitOfWork.UserRepository.GetUserByUsername(request.BranchId, request.UserName) != null;
        // On failure an empty list, not null, is returned with the not-found status.
        if (presentedLesson == null || !hasUser)
            return new ListResponse<UserRoleDto>
            {
                MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound), Items = new()
            };
        // Rows are filtered by user name ignoring case, so a request for "ABC" matches a stored
        // "abc".
        return List(request, EntityUserRoles<UserRoleDto>(UnitOfWork, request.BranchId, EEntityType.PresentedLesson, presentedLesson.PresentedLessonId)
            .Where(a => string.IsNullOrEmpty(request.UserName) || string.Equals(a.Username, request.UserName, StringComparison.OrdinalIgnoreCase)));
    }

    /// <summary>
    /// The branch's presented lesson with the code (none for an empty code).
    /// </summary>
    internal static Model.LMS.PresentedLesson FindPresentedLesson(IUnitOfWork unitOfWork, int branchId, string presentedLessonCode) =>
        string.IsNullOrEmpty(presentedLessonCode) ? null
            : unitOfWork.PresentedLessonRepository.Get("where BranchId=@BranchId and PresentedLessonCode=@PresentedLessonCode",
                new { BranchId = branchId, PresentedLessonCode = presentedLessonCode });

    /// <summary>
    /// AddUserRole's rules: a user of the branch, a role of the branch, a presented lesson of the branch, no role
    /// held on it yet.
    /// </summary>
    internal static EBaseMessageStatusCode AddUserRole(IUnitOfWork unitOfWork, int branchId, int userId, int roleId, EEntityType entityType, int entityId)
    {
        // The presented-lesson existence check runs only for that entity type; ids of other entity
        // types are not checked here.
        if (unitOfWork.UserRepository.GetUser(branchId, userId) == null || !BranchRoleNames(unitOfWork, branchId).ContainsKey(roleId)
            || entityType == EEntityType.PresentedLesson && !unitOfWork.PresentedLessonRepository.Exist(
                "where PresentedLessonId=@PresentedLessonId and BranchId=@BranchId", new { PresentedLessonId = entityId, BranchId = branchId }))
            return EBaseMessageStatusCode.RecordNotFound;
        // Any role already held on the entity counts, whatever its RoleId; changing it goes
        // through UpdateUserRole.
        if (unitOfWork.UserRoleRepository.HasUserRole(userId, entityType, entityId))
            return EBaseMessageStatusCode.DuplicatedRecord;
        // Rows added here are marked External, whichever public method called.
        unitOfWork.UserRoleRepository.AddUserRole(userId, roleId, entityType, entityId, ESource.External);
        return EBaseMessageStatusCode.Success;
    }

    /// <summary>
    /// The user roles held on the entity, with their users and role names; fill adds what T holds more of the user.
    /// </summary>
    internal static List<T> EntityUserRoles<T>(IUnitOfWork unitOfWork, int branchId, EEntityType entityType, int entityId,
        Action<T, Model.Membership.User> fill = null) where T : UserRoleDto, new()
    {
        // Returns early when nothing is held, so the role and user queries are skipped.
        var userRoles = unitOfWork.UserRoleRepository.GetUserRoleListByEntityTypeAndEntityId(entityType, entityId);
        if (userRoles.Count == 0)
            return new List<T>();
        var roles = BranchRoleNames(unitOfWork, branchId);
        // One query for all distinct user ids, keyed by id for the lookups below.
        var users = unitOfWork.UserRepository.GetList("where UserId in @UserIds", new { UserIds = userRoles.Select(a => a.UserId).Distinct().ToList() })
            .ToDictionary(a => a.UserId);
        // Rows whose user is not found are dropped, and the rest are ordered by UserRoleId.
        return userRoles.Where(a => users.ContainsKey(a.UserId)).OrderBy(a => a.UserRoleId).Select(a =>
        {
            var item = new T
            {
                RoleId = a.RoleId, EntityId = a.EntityId, EntityType = a.EntityType, Title = roles.GetValueOrDefault(a.RoleId),
                UserId = a.UserId, Username = users[a.UserId].Username
            };
            // fill runs after the base fields are set, so it may overwrite them as well as set T's
            // own.
            fill?.Invoke(item, users[a.UserId]);
            return item;
        }).ToList();
    }

    /// <summary>
    /// Role id to name for the branch, queried anew on each call; its keys double as the set of
    /// roles of the branch.
    /// </summary>
    private static Dictionary<int, string> BranchRoleNames(IUnitOfWork unitOfWork, int branchId) =>
        unitOfWork.RoleRepository.GetList("where BranchId=@BranchId", new { BranchId = branchId }).ToDictionary(a => a.RoleId, a => a.Name);

    /// <summary>
    /// Either slot is 0 when its name or code is not found; the user lookup is limited to the
    /// request's branch.
    /// </summary>
    private (int UserId, int PresentedLessonId) FindUserAndPresentedLesson(RemoveUserFromPresentedLessonRequest request) =>
        (UnitOfWork.UserRepository.GetUserByUsername(request.BranchId, request.Username)?.UserId ?? 0,
            FindPresentedLesson(UnitOfWork, request.BranchId, request.PresentedLessonCode)?.PresentedLessonId ?? 0);

    private EBaseMessageStatusCode DeleteUserRole(int userId, EEntityType entityType, int entityId)
    {
        if (!UnitOfWork.UserRoleRepository.HasUserRole(userId, entityType, entityId))
            return EBaseMessageStatusCode.RecordNotFound;
        // Deletes every row the user holds on the entity, not just one; the enum is passed as int
        // for the query.
        UnitOfWork.UserRoleRepository.DeleteList("where UserId=@UserId and EntityType=@EntityType and EntityId=@EntityId",
            new { UserId = userId, EntityType = (int)entityType, EntityId = entityId });
        return EBaseMessageStatusCode.Success;
    }

    private BaseResponse Message(BaseRequest request, EBaseMessageStatusCode statusCode) => new(GenerateMessageResponse(request, statusCode));

    /// <summary>
    /// Items are turned into a list here, so deferred queries run before the response is returned;
    /// GenerateMessageResponse is called without a status code.
    /// </summary>
    private ListResponse<UserRoleDto> List(BaseRequest request, IEnumerable<UserRoleDto> items) =>
        new() { MessageResponse = GenerateMessageResponse(request), Items = items.ToList() };
}
