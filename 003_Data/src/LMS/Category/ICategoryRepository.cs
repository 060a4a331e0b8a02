/*
 * Category repository contract adding a presented lesson's categories as string-to-int key value
 * pairs.
 */
using Data.Repository;

namespace Data.LMS.Category;

public interface ICategoryRepository : IGenericRepository<Model.LMS.Category , int>
{

    List<KeyValuePair<string, int>> GetPresentedLessonCategories(int presentedLessonId);
}
