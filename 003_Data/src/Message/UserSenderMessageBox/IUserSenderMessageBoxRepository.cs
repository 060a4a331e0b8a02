/*
 * Sender message box contract adding a user's sent messages, paged by size and number.
 */
using Data.Message.Message.Dtos;
using Data.Repository;

namespace Data.Message.UserSenderMessageBox;

public interface IUserSenderMessageBoxRepository : IGenericRepository<Model.Message.UserSenderMessageBox, int>
{
    BaseGetUserMessage GetUserSenderMessage(int userId, int pageSize, int pageNumber);
}
