/*
 * Lists a user's sent messages a page at a time through MessageRepository.GetPage, filtering the
 * sender row s on its user and deleted flag.
 */
using Data.Message.Message.Dtos;
using Data.Repository;
using static Data.Message.Message.MessageRepository;

namespace Data.Message.UserSenderMessageBox;

/// <summary>
/// A user's sent messages; deleted rows are never listed.
/// </summary>
public class UserSenderMessageBoxRepository : GenericRepository<Model.Message.UserSenderMessageBox, int>, IUserSenderMessageBoxRepository
{
    public BaseGetUserMessage GetUserSenderMessage(int userId, int pageSize, int pageNumber)
    {
        using var connection = GetConnection;
        // No box join is appended, because MessageWithSender already joins the sender row s.
        return GetPage(connection, "s.IsRead", "where s.UserId=@UserId and s.IsDeleted=0", new { UserId = userId }, pageSize, pageNumber);
    }
}
