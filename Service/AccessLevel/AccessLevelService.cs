using Data.UnitOfWork;
using Framework.Enums;
using Service.AccessLevel.Request;

namespace Service.AccessLevel;

public class AccessLevelService : IAccessLevelService
{
    /// <summary>
    /// Entity types whose id is a presented lesson's, so that a role held on that lesson counts for them.
    /// </summary>
    private static readonly EEntityType[] PresentedLessonEntityTypes =
    {
        EEntityType.PresentedLesson, EEntityType.Class, EEntityType.PresentedCourse, EEntityType.Lesson_PresentedLesson,
        EEntityType.LearningPath
    };

    private readonly IUnitOfWork _unitOfWork;

    public AccessLevelService(IUnitOfWork unitOfWork)
    {
        _unitOfWork = unitOfWork;
    }

    /// <summary>
    /// The user must belong to the branch (Membership.UserBranch). The branch's supervisor users (setting
    /// SupervisorUsers) have full access. Anyone else needs a role of the branch that holds the operation (modules
    /// and operations the branch disabled left out), held on the branch itself (a branch-level role: any entity of
    /// the branch, but a learner's or teacher's role not on a presented lesson) or, when the entity is a presented
    /// lesson, on that lesson. A manager of one of the lesson's departments, or of the department the DepartmentId
    /// setting names, has on the lesson the operations of the roles he holds anywhere in the branch.
    /// </summary>
    public bool HasAccess(HasAccessRequest request)
    {
        var userId = request.CurrentUser?.UserId ?? 0;
        if (userId == 0 || !_unitOfWork.UserBranchRepository.HasAccessUserToBranch(userId, request.BranchId))
            return false;
        if (_unitOfWork.SettingRepository.IsSupervisorUsers(request.BranchId, request.CurrentUser.UserName ?? ""))
            return true;

        var roleIds = _unitOfWork.RoleRepository.GetAllBranchRoleOperationList(request.BranchId)
            .Where(a => a.OperationId == (int)request.Operation).Select(a => a.RoleId).ToHashSet();
        var userRoles = _unitOfWork.UserRoleRepository.GetList("where UserId=@UserId", new { UserId = userId })
            .Where(a => roleIds.Contains(a.RoleId)).ToList();
        var isLessonEntity = PresentedLessonEntityTypes.Contains(request.EntityType);
        if (userRoles.Any(a => a.EntityType == (int)EEntityType.Branch && a.EntityId == request.BranchId &&
                               (!isLessonEntity || !IsLessonRole(a.RoleId))))
            return true;
        if (userRoles.Count == 0 || !isLessonEntity)
            return false;
        if (userRoles.Any(a => a.EntityType == (int)EEntityType.PresentedLesson && a.EntityId == request.EntityId))
            return true;

        return _unitOfWork.PresentedLessonDepartmentRepository
            .GetList("where PresentedLessonId=@PresentedLessonId", new { PresentedLessonId = request.EntityId })
            .Select(a => a.DepartmentId).Append(request.DepartmentId)
            .Any(departmentId => departmentId != 0 && _unitOfWork.DepartmentManagerRepository.HasUserManager(userId, departmentId));
    }

    /// <summary>
    /// A learner's or teacher's role (IsStudent, IsTeacher): on a lesson it counts only when held on that lesson.
    /// </summary>
    private bool IsLessonRole(int roleId)
    {
        var role = _unitOfWork.RoleRepository.Get(roleId);
        return role != null && (role.IsStudent || role.IsTeacher);
    }

    public bool IsModuleDisabled(EModules module, int branchId)
    {
        return _unitOfWork.DisabledModuleRepository.Exist("where ModuleId=@ModuleId and BranchId=@BranchId",
            new { ModuleId = (int)module, BranchId = branchId });
    }
}
