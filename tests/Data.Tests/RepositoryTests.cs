/*
 * Exercises the data layer's repositories against one SQL Server database shared through the
 * Welrinix collection fixture, which also opens connections for raw inserts. Every test except the
 * first builds repositories with new, and that first one resolves the unit of work from
 * AddDataMapper instead. Tests add rows and read them back, and several rely on rows already in
 * the database: branch 1, users "student" and "teacher", the lesson "Math 1" and its take courses
 * "Early" and "Normal". Rows added here are mostly not removed, so filters use values such as
 * branch 7, project 900 or user ids offset by 1000 that other tests in this class do not touch.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Basic.CourseType;
using Data.LMS.PresentedLesson;
using Data.LMS.PresentedLessonPoint;
using Data.Membership.AddAndDelete;
using Data.Membership.Role;
using Data.Membership.User;
using Data.Membership.UserBranch;
using Data.Message.Message;
using Data.Message.UserRecipientMessageBox;
using Data.Message.UserSenderMessageBox;
using Data.Payment.Payment;
using Data.Payment.TakeCourcePayment;
using Data.Project.ProjectAttachmentFile;
using Data.UnitOfWork;
using Framework.Enums;
using Framework.Helper;
using Microsoft.Extensions.DependencyInjection;
using Model.Basic;
using Model.Membership;

namespace Data.Tests;

/// <summary>
/// Joins the Welrinix collection, so all tests here get the same WelrinixFixture instance, created
/// once, and xUnit does not run them in parallel with other tests of that collection.
/// </summary>
[Collection("Welrinix")]
public class RepositoryTests(WelrinixFixture db)
{
    /// <summary>
    /// Prefixes the names, so NewUser("sender") has FirstName "First sender", which the message
    /// test reads back as the sender's first name.
    /// </summary>
    private static User NewUser(string userName) => new()
    {
        Username = userName, FirstName = "First " + userName, LastName = "Last " + userName, IsActive = true,
        ResourceId = Guid.NewGuid(), CreateDateTime = DateTime.Now
    };

    [Fact]
    public void AddDataMapperResolvesTheUnitOfWorkWithEveryRepository()
    {
        // Uses a fresh container holding only what AddDataMapper registers, so a missing
        // registration fails resolution here.
        var unitOfWork = new ServiceCollection().AddDataMapper().BuildServiceProvider().GetRequiredService<IUnitOfWork>();
        // Reads every public property of IUnitOfWork by reflection, so a repository property that
        // stays null after resolution fails the test.
        Assert.All(typeof(IUnitOfWork).GetProperties(), p => Assert.NotNull(p.GetValue(unitOfWork)));
    }

    [Fact]
    public void GenericCrudFindsTheKeyByAttributeByIdAndByClassNameId()
    {
        // <ClassName>Id: Basic.CourseType has no [Key].
        var courseTypes = new CourseTypeRepository();
        // Add returns a nullable key, and .Value throws if no key came back.
        var id = courseTypes.Add(new CourseType { Title = "Online", Code = "C1", BranchId = 1, CreateDateTime = DateTime.Now })!.Value;
        var courseType = courseTypes.Get(id);
        courseType.Title = "Blended";
        // Update returns the affected row count, so 1 shows the row was matched through the key
        // the repository found by the <ClassName>Id convention.
        Assert.Equal(1, courseTypes.Update(courseType));
        // The condition string carries its own leading "where", and the anonymous object supplies
        // @Code.
        Assert.Equal("Blended", courseTypes.Get("where Code=@Code", new { Code = "C1" }).Title);
        Assert.Equal(1, courseTypes.Delete(id));
        Assert.False(courseTypes.Exist(id));

        // [Key]: Membership.Role; Id: Membership.AddAndDelete.
        var roles = new RoleRepository();
        var roleId = roles.Add(new Role { Name = "Guest", BranchId = 1, CreateDateTime = DateTime.Now })!.Value;
        Assert.Equal("Guest", roles.Get(roleId).Name);
        var rowId = new AddAndDeleteRepository().Add(new AddAndDelete { Username = "x", CreateDateTime = DateTime.Now })!.Value;
        Assert.Equal("x", new AddAndDeleteRepository().Get(rowId).Username);

        // No single key (Membership.UserBranch): conditions only, and DeleteList wants a where.
        var userBranches = new UserBranchRepository();
        // Uses roleId + 1000 only as a user id in this table; for role 5 it would be user 1005.
        userBranches.AddUserBranch(roleId + 1000, 1);
        Assert.True(userBranches.HasAccessUserToBranch(roleId + 1000, 1));
        // A condition without a leading "where" makes DeleteList throw ArgumentException, while
        // the same condition with "where" on the next line is accepted.
        Assert.Throws<ArgumentException>(() => userBranches.DeleteList("UserId=@UserId", new { UserId = roleId + 1000 }));
        userBranches.DeleteList("where UserId=@UserId", new { UserId = roleId + 1000 });
        // RecordCount of zero confirms that the accepted DeleteList removed the row added at 64.
        Assert.Equal(0, userBranches.RecordCount("where UserId=@UserId", new { UserId = roleId + 1000 }));
    }

    [Fact]
    public void RowsKeyedByTheirOwnersKeepEqualValuesApart()
    {
        // Two users' equal ratings of one offering.
        var points = new PresentedLessonPointRepository();
        // Both rows share lesson 900 and the value 4, and they differ only in UserId.
        points.Add(new Model.LMS.PresentedLessonPoint { Point = 4, PresentedLessonId = 900, UserId = 1, CreateDateTime = DateTime.Now });
        points.Add(new Model.LMS.PresentedLessonPoint { Point = 4, PresentedLessonId = 900, UserId = 2, CreateDateTime = DateTime.Now });
        // The update names UserId 2, and exactly one row changes, so the match uses the owner
        // columns and not the equal point value.
        Assert.Equal(1, points.Update(new Model.LMS.PresentedLessonPoint { Point = 5, PresentedLessonId = 900, UserId = 2, CreateDateTime = DateTime.Now }));
        // Ordering by UserId gives user 1's untouched 4 and then user 2's new 5.
        Assert.Equal(new[] { 4f, 5f }, points.GetList("where PresentedLessonId=@Id", new { Id = 900 }).OrderBy(a => a.UserId).Select(a => a.Point));

        // Two files of one project.
        var files = new ProjectAttachmentFileRepository();
        files.Add(new Model.Project.ProjectAttachmentFile { ProjectId = 900, AttachmentFileId = 1, CreateDateTime = DateTime.Now });
        files.Add(new Model.Project.ProjectAttachmentFile { ProjectId = 900, AttachmentFileId = 2, CreateDateTime = DateTime.Now });
        // Deleting with both ProjectId and AttachmentFileId removes only file 1, leaving file 2 as
        // the single remaining row.
        Assert.Equal(1, files.Delete(new Model.Project.ProjectAttachmentFile { ProjectId = 900, AttachmentFileId = 1 }));
        Assert.Equal(new[] { 2 }, files.GetList("where ProjectId=@Id", new { Id = 900 }).Select(a => a.AttachmentFileId));
    }

    [Fact]
    public void DuplicateUserNameIsSqlError2601()
    {
        var users = new UserRepository();
        users.Add(NewUser("twice"));
        // 2601 is SQL Server's error number for a duplicate key in a unique index, raised by the
        // second insert of "twice".
        Assert.Equal(2601, Assert.Throws<SqlException>(() => users.Add(NewUser("twice"))).Number);
    }

    [Fact]
    public void UserLookupsAreScopedToTheBranch()
    {
        var users = new UserRepository();
        // Links the new user to branch 1 only; the raw UserDetail insert below supplies the
        // national code and mobile that the lookups read.
        var id = users.AddUserAndUserBranch(1, NewUser("reader"))!.Value;
        using (var c = db.Open())
            c.Execute("insert into Membership.UserDetail (UserId, NationalCode, Mobile, CreateDateTime) values (@id, '0012345678', '0912', getdate())", new { id });

        Assert.Equal(id, users.GetUserByNationalCode(1, "0012345678").UserId);
        // Branch 2 has no link to "reader", so the lookup returns null.
        Assert.Null(users.GetUser(2, "reader"));
        var information = users.GetUserInformation(1, id);
        Assert.Equal(("reader", "0912"), (information.Username, information.Mobile));
        // Holds while every user of branch 1 is active, as each user NewUser creates is.
        Assert.Equal(users.GetUserCount(1), users.GetActiveUserCount(1));
    }

    [Fact]
    public void FilterSortsPagesAndCountsAList()
    {
        var courseTypes = new CourseTypeRepository();
        foreach (var title in new[] { "b", "c", "a" })
            courseTypes.Add(new CourseType { Title = title, BranchId = 7, CreateDateTime = DateTime.Now });

        // Descending by Title gives c, b, a; with two rows a page, page 2 holds only "a", while
        // TotalCount still counts all three rows of branch 7.
        var page = courseTypes.FetchCourseTypeList(7, new CollectionHelper
        {
            PageSize = 2, PageNumber = 2, Sort = new Sort { ColumnName = "Title", SortType = ESortType.Descending }
        });
        Assert.Equal(("a", 3), (page.Single().Title, page.Single().TotalCount));
    }

    [Fact]
    public void ZendavexProcedureFoldsItsMultiMappedRowsAndFindsTheBadge()
    {
        // Two badges: the expected SumUserPoint of 7 reaches Bronze's 5 but not Gold's 500, so
        // Bronze is the badge reported.
        using (var c = db.Open())
            c.Execute("INSERT INTO Gamification.Badge (Title, RequiredPoint, BranchId, Image, CreateDateTime) VALUES ('Bronze', 5, 1, 'bronze.png', GETDATE()), ('Gold', 500, 1, 'gold.png', GETDATE())");
        var result = new PresentedLessonRepository().GetUserPresentedLessonListForZendavex(1, "student");

        // The procedure's multi-mapped rows must fold into one lesson holding its teachers, take
        // courses, categories, tags and departments.
        var lesson = Assert.Single(result.PresentedLessonList);
        Assert.Equal(("Math 1", 2.5m), (lesson.PresentedLessonTitle, lesson.LessonUnitCount));
        Assert.Equal(new[] { "teacher" }, lesson.Teachers.Select(t => t.Username));
        // Sorted before comparing, so the order in which the take courses arrive does not matter.
        Assert.Equal(new[] { "Early", "Normal" }, lesson.TakeCourses.Select(t => t.TakeCourseTitle).Order());
        Assert.Equal(("Science", "algebra", "Enterprise"), (lesson.Categories.Single().CategoryTitle, lesson.Tags.Single().TagTitle, lesson.Departments.Single().DepartmentTitle));
        Assert.Equal((7d, "Bronze"), (result.SumUserPoint, result.Badge));
        // Checks only that the image file name appears inside the URL.
        Assert.Contains("bronze.png", result.BadgeImageUrl);
    }

    [Fact]
    public void MessageBoxesKeepEachUsersReadAndArchiveState()
    {
        var users = new UserRepository();
        int sender = users.AddUserAndUserBranch(1, NewUser("sender"))!.Value, recipient = users.AddUserAndUserBranch(1, NewUser("recipient"))!.Value;
        var messages = new MessageRepository();
        // Writes the message, a sender box row already marked read, and an unread recipient box
        // row.
        int Send(int from, int to, int? parentId)
        {
            var id = messages.Add(new Model.Message.Message { Subject = "Hi", Body = "Body", ParentId = parentId, EntityType = 1, EntityId = 1, CreateDateTime = DateTime.Now })!.Value;
            new UserSenderMessageBoxRepository().Add(new Model.Message.UserSenderMessageBox { UserId = from, MessageId = id, IsRead = true, CreateDateTime = DateTime.Now });
            new UserRecipientMessageBoxRepository().Add(new Model.Message.UserRecipientMessageBox { UserId = to, MessageId = id, CreateDateTime = DateTime.Now });
            return id;
        }
        var messageId = Send(sender, recipient, null);
        // The reply points at the first message through ParentId.
        Send(recipient, sender, messageId);

        var inbox = new UserRecipientMessageBoxRepository();
        Assert.Equal(1, inbox.UserUnReadMessageCount(1, recipient));
        // Unread counts are per branch, so branch 2 sees none.
        Assert.Equal(0, inbox.UserUnReadMessageCount(2, recipient));
        Assert.Equal(("First sender", messageId), (inbox.GetUnReadMessage(1, recipient, 3).Single().SenderFirstName, inbox.GetUnReadMessage(1, recipient, 3).Single().MessageId));
        // The thread holds the original and its reply, and the test expects the reply's id to
        // follow the original's directly.
        Assert.Equal(new[] { messageId, messageId + 1 }, messages.GetReplayMessage(sender, messageId).Select(m => m.MessageId));
        // A user outside the thread gets an empty result.
        Assert.Empty(messages.GetReplayMessage(users.GetUser(1, "student").UserId, messageId));

        messages.ArchiveMessage(recipient, messageId, true);
        Assert.Equal((0, 1, 0), messages.UnReadMessagesCount(recipient));
        // Once archived, the message leaves the recipient's received list.
        Assert.Empty(inbox.GetUserReceiveMessage(recipient, 30, 1).Items);
        // Marks the message read within the Archived category, where it now sits.
        messages.IsReadMessage(recipient, messageId, true, EMessageCategory.Archived);
        var archived = inbox.GetUserArchivedMessage(recipient, 30, 1);
        Assert.Equal((1, true), (archived.TotalCount, archived.Items.Single().IsRead));
        // The recipient's sent box holds only the reply, which is messageId + 1.
        Assert.Equal(messageId + 1, new UserSenderMessageBoxRepository().GetUserSenderMessage(recipient, 30, 1).Items.Single().MessageId);
    }

    [Fact]
    public void PaymentReportListsTheUsersPaymentsForLessonsOfTheBranch()
    {
        var student = new UserRepository().GetUser(1, "student").UserId;
        var payments = new PaymentRepository();
        var paymentId = payments.Add(new Model.Payment.Payment { UserId = student, Amount = 80, PaymentProvider = 1, PaymentStatus = 0, CreateDateTime = DateTime.Now })!.Value;
        // Take course 2 is expected to be "Early" of "Math 1", as the report row below shows.
        new TakeCourcePaymentRepository().AddTakeCourcePayment(new Model.Payment.TakeCourcePayment { PaymentId = paymentId, TakeCourseId = 2 });

        var row = payments.GetPaymentReport(1, student, null).Single();
        Assert.Equal((paymentId, "Early", "Math 1", 1), (row.PaymentId, row.TakeCourseTitle, row.PresentedLessonTitle, row.TotalCount));
        // Branch 2 has no lessons for this payment, so its report is empty.
        Assert.Empty(payments.GetPaymentReport(2, student, null));
        // Another user's id does not find this payment, so the lookup returns null.
        Assert.Null(payments.GetPaymentInfo(student + 1, paymentId));
    }
}
