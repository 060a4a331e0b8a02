/*
 * Lists and counts one user's received messages through the recipient box join. The inbox and
 * archive pages go through MessageRepository.GetPage, while the unread count and unread list
 * narrow to one branch with InBranch; each method opens and disposes its own connection.
 */
using Dapper;
using Data.Message.Message.Dtos;
using Data.Message.UserRecipientMessageBox.Dtos;
using Data.Repository;
using Framework.Enums;
using static Data.Message.Message.MessageRepository;

namespace Data.Message.UserRecipientMessageBox;

/// <summary>
/// A user's received messages; deleted rows are never listed.
/// </summary>
public class UserRecipientMessageBoxRepository : GenericRepository<Model.Message.UserRecipientMessageBox, int>, IUserRecipientMessageBoxRepository
{
    private const string Box = @"inner join [Message].[UserRecipientMessageBox] b on b.MessageId=m.MessageId and b.UserId=@UserId and b.IsDeleted=0 ";

    /// <summary>
    /// Messages of the branch: those sent in the branch itself or in one of its presented lessons.
    /// </summary>
    private static readonly string InBranch = $@" where (m.EntityType={(int)EEntityType.Branch} and m.EntityId=@BranchId
              or m.EntityType={(int)EEntityType.PresentedLesson} and exists (select 1 from [LMS].[PresentedLesson] pl where pl.PresentedLessonId=m.EntityId and pl.BranchId=@BranchId))";

    /// <summary>
    /// Archived and received pages split the user's undeleted rows by their IsArchived flag.
    /// </summary>
    public BaseGetUserMessage GetUserArchivedMessage(int userId, int pageSize, int pageNumber) => GetBox(userId, true, pageSize, pageNumber);

    public BaseGetUserMessage GetUserReceiveMessage(int userId, int pageSize, int pageNumber) => GetBox(userId, false, pageSize, pageNumber);

    public int UserUnReadMessageCount(int branchId, int userId)
    {
        using var connection = GetConnection;
        // Counts unread rows whether archived or not; InBranch opens the where clause, so it must
        // follow every join condition.
        return connection.ExecuteScalar<int>("select count(*) from [Message].[Message] m " + Box + "and b.IsRead=0" + InBranch,
            new { UserId = userId, BranchId = branchId });
    }

    /// <summary>
    /// The newest take unread messages of the branch, archived ones included.
    /// </summary>
    public List<GetUnReadMessageItemDto> GetUnReadMessage(int branchId, int userId, int take)
    {
        using var connection = GetConnection;
        // The empty format slot leaves out IsRead; the outer top keeps the newest take rows, with
        // ties broken by the higher MessageId, so take 5 over 8 unread rows returns 5.
        return connection.Query<GetUnReadMessageItemDto>("select top (@Take) * from (" + string.Format(MessageWithSender, "") + Box
              + "and b.IsRead=0" + InBranch + ") UnRead order by CreateDateTime desc, MessageId desc",
            new { UserId = userId, BranchId = branchId, Take = take }).ToList();
    }

    private BaseGetUserMessage GetBox(int userId, bool archived, int pageSize, int pageNumber)
    {
        using var connection = GetConnection;
        // IsRead comes from the recipient row b, so each user sees their own read flag.
        return GetPage(connection, "b.IsRead", Box + "and b.IsArchived=@IsArchived", new { UserId = userId, IsArchived = archived }, pageSize, pageNumber);
    }
}
