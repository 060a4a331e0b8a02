/*
 * Tag repository contract adding a presented lesson's tags as string-to-int key value pairs.
 */
using Data.Repository;

namespace Data.LMS.Tag;

public interface ITagRepository : IGenericRepository<Model.LMS.Tag , int>
{
    List<KeyValuePair<string,int>> GetPresentedLessonTags(int presentedLessonId);
}
