/*
 * Fetches one content item for a section detail inside a presented lesson. The result also carries
 * the item's attached file details, its schedule and sample flags, and whether the given user has
 * completed it.
 */
using Dapper;
using Data.Attachment.Content.Dtos;
using Data.Repository;
using Model.Attachment;
namespace Data.Attachment.Content;

public class ContentRepository: GenericRepository<Model.Attachment.Content,int>,IContentRepository
{
    public GetContentDto GetContent(int sectionDetailId ,int userId ,int presentedLessonId)
    {
        // The left joins keep content that has no attached file; its file columns then come back
        // null. IsCompleted is 1 when any ContentActivityStatus row for this user and content has
        // the Complete status.
        var sql = $@"
SELECT C.ContentId, C.Title,C.Body,C.IsPublic,C.Description,S.PresentedLessonId,A.ContentName as Url,A.FileSize,A.MimeType,A.FileTitle,A.FileName,
       C.StartDate,C.EndDate,SD.IsActive,SD.SectionDetailId,SD.IsSample IsFree,
       CASE
           WHEN
               (
                    SELECT count(*)
                    FROM [Attachment].[ContentActivityStatus] CAS
                    WHERE CAS.UserId=@UserId and CAS.ContentId=C.ContentId and CAS.Status={(int)EnumStatusAttachmentActivity.Complete}
                ) > 0
               THEN  1
           ELSE 0 END AS IsCompleted
FROM [Attachment].[Content] C
    inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=C.SectionDetailId
    inner join  [LearningPath].[Section] S on S.SectionId=SD.SectionId
    left join  [Attachment].[ContentAttachmentFile] CA on CA.ContentId=C.ContentId
    left join  [Attachment].[AttachmentFile] A on A.AttachmentFileId=CA.AttachmentFileId
where C.SectionDetailId=@SectionDetailId and S.PresentedLessonId=@PresentedLessonId";
        // Returns null when nothing matches. When the content has several files, or the section
        // detail holds several content rows, only the first row comes back, and without an ORDER
        // BY which one is not fixed.
        return GetConnection.QueryFirstOrDefault<GetContentDto>(sql,
            new { SectionDetailId = sectionDetailId, UserId = userId, PresentedLessonId = presentedLessonId });
    }
}
