/*
 * Content repository contract adding a per-user content lookup for a section detail.
 */
using Data.Attachment.Content.Dtos;
using Data.Repository;

namespace Data.Attachment.Content;

public interface IContentRepository : IGenericRepository<Model.Attachment.Content, int>
{
    GetContentDto GetContent(int sectionDetailId, int userId, int presentedLessonId);
}
