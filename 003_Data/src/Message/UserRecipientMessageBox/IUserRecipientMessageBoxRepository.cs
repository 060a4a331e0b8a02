/*
 * Recipient message box contract adding a user's received and archived messages, paged by size and
 * number, plus the user's unread message count and unread message list in a branch.
 */
using Data.Message.Message.Dtos;
using Data.Message.UserRecipientMessageBox.Dtos;
using Data.Repository;

namespace Data.Message.UserRecipientMessageBox;

public interface IUserRecipientMessageBoxRepository : IGenericRepository<Model.Message.UserRecipientMessageBox, int>
{ 
    BaseGetUserMessage GetUserArchivedMessage(int userId, int pageSize, int pageNumber);
    BaseGetUserMessage GetUserReceiveMessage(int userId, int pageSize, int pageNumber);
    int UserUnReadMessageCount(int branchId,int userId); 
    List<GetUnReadMessageItemDto> GetUnReadMessage(int branchId, int userId, int take);
}
