/*
 * Tests the access-level service's HasAccess rules and the message lookup through services
 * resolved from the shared Api fixture. Each test creates users with roles through the fixture,
 * sometimes writes rows straight to the database with Dapper, and then asserts allow or deny for
 * pairs of entity and operation.
 */
using Dapper;
using Framework;
using Framework.Base;
using Framework.Enums;
using Service;
using Service.AccessLevel;
using Service.AccessLevel.Request;

namespace Api.Tests;

/// <summary>HasAccess's rules and the message lookup's fallback, through the services the Api registers.</summary>
[Collection(ApiCollection.Name)]
public class AccessLevelTests(ApiFixture api)
{
    /// <summary>
    /// Every check runs in branch 1 with the given id and name as the current user. The department
    /// id is 0 unless a test passes one, as the manager test does in its third check.
    /// </summary>
    private bool HasAccess(int userId, string userName, int entityId, EEntityType entityType, EOperation operation, int departmentId = 0) =>
        api.GetService<IAccessLevelService>().HasAccess(new HasAccessRequest(
            new BaseRequest { BranchId = 1, CurrentUser = new CurrentUserModel { UserId = userId, UserName = userName } },
            entityId, entityType, operation, departmentId, ""));

    [Fact]
    public void Supervisor_users_have_full_access()
    {
        // The fixture's admin is allowed on branch 1 and on lesson 999, which no test gives any
        // role, so supervisor access is asserted not to rest on role rows.
        Assert.True(HasAccess(api.AdminId, "admin", 1, EEntityType.Branch, EOperation.AddUser));
        Assert.True(HasAccess(api.AdminId, "admin", 999, EEntityType.PresentedLesson, EOperation.DeletePresentedLesson));
    }

    [Fact]
    public void A_branch_level_role_grants_its_operations_on_the_branch_and_a_staff_role_also_on_its_lessons()
    {
        // A Student role on branch 1 grants Faq on the branch but not on lesson 41, and it never
        // grants AddUser. An Admin role on the same branch does reach lesson 41.
        var student = api.CreateUser("branch-student", ("Student", EEntityType.Branch, 1));
        Assert.True(HasAccess(student, "branch-student", 1, EEntityType.Branch, EOperation.Faq));
        Assert.False(HasAccess(student, "branch-student", 41, EEntityType.PresentedLesson, EOperation.Faq));
        Assert.False(HasAccess(student, "branch-student", 1, EEntityType.Branch, EOperation.AddUser));
        var staff = api.CreateUser("branch-admin", ("Admin", EEntityType.Branch, 1));
        Assert.True(HasAccess(staff, "branch-admin", 41, EEntityType.PresentedLesson, EOperation.Faq));

        // A user created with no roles is denied. Deleting the student's Membership.UserBranch
        // rows then takes away the Faq it had a moment before, so the check needs that row as well
        // as the role.
        var roleless = api.CreateUser("roleless");
        Assert.False(HasAccess(roleless, "roleless", 1, EEntityType.Branch, EOperation.Faq));
        using var connection = api.Open();
        connection.Execute("DELETE FROM Membership.UserBranch WHERE UserId = @student", new { student });
        Assert.False(HasAccess(student, "branch-student", 1, EEntityType.Branch, EOperation.Faq));
    }

    [Fact]
    public void A_role_on_a_presented_lesson_counts_for_that_lesson_only()
    {
        // A role on lesson 42 also covers a Class with id 42 for EnterSkyroom. It does not reach
        // lesson 43 or branch 1, nor an operation the Student role lacks.
        var student = api.CreateUser("lesson-student", ("Student", EEntityType.PresentedLesson, 42));
        Assert.True(HasAccess(student, "lesson-student", 42, EEntityType.PresentedLesson, EOperation.GetLearningPath));
        Assert.True(HasAccess(student, "lesson-student", 42, EEntityType.Class, EOperation.EnterSkyroom));
        Assert.False(HasAccess(student, "lesson-student", 43, EEntityType.PresentedLesson, EOperation.GetLearningPath));
        Assert.False(HasAccess(student, "lesson-student", 1, EEntityType.Branch, EOperation.GetLearningPath));
        Assert.False(HasAccess(student, "lesson-student", 42, EEntityType.PresentedLesson, EOperation.DeletePresentedLesson));
    }

    [Fact]
    public void A_department_manager_has_his_roles_operations_on_the_departments_lessons()
    {
        // The teacher's only role is on lesson 50. SCOPE_IDENTITY returns the new department's id,
        // which then links lesson 51 to that department and makes the teacher its manager.
        var teacher = api.CreateUser("manager", ("Teacher", EEntityType.PresentedLesson, 50));
        using var connection = api.Open();
        var departmentId = connection.QuerySingle<int>("""
            INSERT INTO Department.Department (Title, Code, BranchId, CreateDateTime) VALUES ('Science', 'S', 1, GETDATE());
            SELECT CAST(SCOPE_IDENTITY() AS int);
            """);
        connection.Execute("""
            INSERT INTO Department.PresentedLessonDepartment (DepartmentId, PresentedLessonId) VALUES (@departmentId, 51);
            INSERT INTO Department.DepartmentManager (UserId, DepartmentId, CreateDateTime) VALUES (@teacher, @departmentId, GETDATE());
            """, new { departmentId, teacher });

        // Lesson 51 is allowed through the department link. Lesson 52 has no link, so it is denied
        // unless the request carries the department id. DeletePresentedLesson stays denied because
        // the Teacher role does not have it.
        Assert.True(HasAccess(teacher, "manager", 51, EEntityType.PresentedLesson, EOperation.GetLearningPath));
        Assert.False(HasAccess(teacher, "manager", 52, EEntityType.PresentedLesson, EOperation.GetLearningPath));
        Assert.True(HasAccess(teacher, "manager", 52, EEntityType.PresentedLesson, EOperation.GetLearningPath, departmentId));
        Assert.False(HasAccess(teacher, "manager", 51, EEntityType.PresentedLesson, EOperation.DeletePresentedLesson));
    }

    [Fact]
    public void Messages_come_from_the_resource_rows_else_from_the_codes_default_text()
    {
        var utility = api.GetService<IServiceUtility>();
        // Branch 1 in language 2 reads "Access denied" from the resource rows. Branch 2 has no
        // such row, so it falls back to FindMessage's default text. Success is false for
        // AccessDenied and true for Success, even in language 3.
        var english = utility.GenerateMessageResponse(EBaseMessageStatusCode.AccessDenied, 1, (ELanguage)2);
        Assert.Equal("Access denied", english.Message);
        Assert.False(english.Success);

        var fallback = utility.GenerateMessageResponse(EBaseMessageStatusCode.AccessDenied, 2, (ELanguage)2);
        Assert.Equal(MessageResponse.FindMessage(EBaseMessageStatusCode.AccessDenied).Message, fallback.Message);
        Assert.True(utility.GenerateMessageResponse(EBaseMessageStatusCode.Success, 1, (ELanguage)3).Success);
    }
}
