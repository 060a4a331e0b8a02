/*
 * Section detail repository contract adding a per-user query for the prerequisite activities of a
 * section detail in a presented lesson.
 */
using Data.LearningPath.SectionDetail.Dto;
using Data.Repository;

namespace Data.LearningPath.SectionDetail;

public interface ISectionDetailRepository : IGenericRepository<Model.LearningPath.SectionDetail, int>
{
    IEnumerable<ActivityDto> GetSectionDetailPrerequisite(int sectionDetailId, int presentedLessonId, int userId);
}
