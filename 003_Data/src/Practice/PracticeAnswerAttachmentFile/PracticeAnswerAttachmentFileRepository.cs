/*
 * Adds and removes link rows between a practice answer and an attachment file by their id pair,
 * each call running one statement on its own connection.
 */
using Dapper;
using Data.Repository;

namespace Data.Practice.PracticeAnswerAttachmentFile;

public class PracticeAnswerAttachmentFileRepository : GenericRepository<Model.Practice.PracticeAnswerAttachmentFile, int>, IPracticeAnswerAttachmentFileRepository
{
    /// <summary>
    /// Arguments come attachment first and answer second; both are int, so a swapped call still
    /// compiles and links the wrong ids.
    /// </summary>
    public void AddByParameter(int AttachmentFileId, int PracticeAnswerId)
    {
        using var connection = GetConnection;
        connection.Execute("insert into [Practice].[PracticeAnswerAttachmentFile] (PracticeAnswerId, AttachmentFileId) values (@PracticeAnswerId, @AttachmentFileId)",
            new { PracticeAnswerId, AttachmentFileId });
    }

    /// <summary>
    /// Removes every row with this id pair; when none matches, nothing changes.
    /// </summary>
    public void DeleteByParameter(int AttachmentFileId, int PracticeAnswerId)
    {
        using var connection = GetConnection;
        connection.Execute("delete [Practice].[PracticeAnswerAttachmentFile] where AttachmentFileId=@AttachmentFileId and PracticeAnswerId=@PracticeAnswerId",
            new { PracticeAnswerId, AttachmentFileId });
    }
}
