/*
 * Reads attachment file data with hand-written SQL run through Dapper on the inherited connection.
 * GetVideoDetail follows section detail to section, presented lesson and the
 * section-detail-to-file link to return one file's playback details within a branch, plus a flag
 * for whether the given user has completed it. FindAttachmentPresentedLessonId walks the same
 * links in the other direction, from a file back to its lesson. IsAttachmentExist checks a batch
 * of ids against the file table in one query.
 */
using Dapper;
using Data.Attachment.AttachmentFile.Dto;
using Data.Repository;
using Model.Attachment;
namespace Data.Attachment.AttachmentFile;

public class AttachmentFileRepository:
    GenericRepository<Model.Attachment.AttachmentFile,int>,IAttachmentFileRepository
{
    public GetVideoDetailDto? GetVideoDetail(int branchId,int presentedLessonId , int sectionDetailId , int userId)
    {
        // IsCompleted is 1 when the user has at least one activity status row for this file with
        // the Complete status, otherwise 0. The enum is written into the SQL text as its integer
        // value, while the ids are sent as parameters.
        var sql =@$"SELECT AF.AttachmentFileId,AF.FileName,AF.IsPublic,AF.FileSize,AF.FileTitle,AF.ContentName Url,AF.MimeType ,PL.PresentedLessonId,AF.StartDate,AF.EndDate,PL.PresentedLessonId,SD.IsActive,SD.SectionDetailId,SD.IsSample IsFree,
       CASE WHEN (SELECT count(*)  FROM [Attachment].[AttachmentActivityStatus] AAS WHERE UserId=@UserId and AAS.AttachmentFileId=AF.AttachmentFileId and AAS.Status={(int)EnumStatusAttachmentActivity.Complete})>0 THEN  1 ELSE 0 END AS IsCompleted
               FROM [LearningPath].[SectionDetail] SD
               inner join  [LearningPath].[Section] S on S.SectionId=SD.SectionId
               inner join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=S.PresentedLessonId and PL.PresentedLessonId=@PresentedLessonId
               inner join  [LearningPath].[SectionDetailAttachmentFile] SDAF on SDAF.SectionDetailId=SD.SectionDetailId
               inner join  [Attachment].[AttachmentFile] AF on AF.AttachmentFileId =SDAF.AttachmentFileId
               where PL.PresentedLessonId=@PresentedLessonId and  SD.SectionDetailId=@SectionDetailId and PL.BranchId=@BranchId";
        // Returns null when no row matches, for example when the section detail is outside the
        // lesson or branch. If the section detail links several files, only the first row the
        // database returns comes back, with no ORDER BY to fix which.
        var result=GetConnection.QueryFirstOrDefault<GetVideoDetailDto>(sql,
            new{PresentedLessonId=presentedLessonId,SectionDetailId =sectionDetailId,BranchId=branchId,UserId=userId});
        if (result == null)
        {
            return null;
        }

        return result;
    }
    public int? FindAttachmentPresentedLessonId(int attachmentFileId)
    {
        var sql =@"SELECT S.PresentedLessonId
             FROM [LearningPath].[Section] S
             inner join  [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
             inner join  [LearningPath].[SectionDetailAttachmentFile] SDA on SDA.SectionDetailId=SD.SectionDetailId and  SDA.AttachmentFileId=@AttachmentFileId";
        // Mapping to int? turns a missing row into null. If the file sits in several
        // sections, the first match is returned.
        var result = GetConnection.QueryFirstOrDefault<int?>(sql, new { AttachmentFileId =attachmentFileId });
        return result;
    }
    public bool IsAttachmentExist(List<int> attachmentIds)
    {
      var sql = "  SELECT COUNT(*) FROM [Attachment].[AttachmentFile] a where a.AttachmentFileId in @AttachmentIds";
      // Dapper expands the array into one parameter per id inside the IN list.
      var count = GetConnection.QueryFirstOrDefault<int>(sql, new { AttachmentIds = attachmentIds.ToArray() });
      // Returns true only when the count equals the list length. With duplicate ids such as [5,
      // 5], the query counts one row but the list has two entries, so the result is false.
      return count == attachmentIds.Count;
    }
}
