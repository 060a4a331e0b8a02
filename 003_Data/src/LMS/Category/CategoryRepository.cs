/*
 * Reads the categories linked to one presented lesson by joining Category with the
 * PresentedLessonCategory link table, returning title and id pairs.
 */
using Data.Repository;
using Dapper;
using Model.LMS;

namespace Data.LMS.Category
{
    public class CategoryRepository : GenericRepository<Model.LMS.Category, int>, ICategoryRepository
    {
        public List<KeyValuePair<string, int>> GetPresentedLessonCategories(int presentedLessonId)
        {
            string sqlCommand;
            // The aliases name the columns after KeyValuePair's Key and Value, so the title
            // becomes the key and the id the value.
            sqlCommand = @"SELECT c.CategoryId  [Value], c.Title  [Key]";
            sqlCommand += @"   FROM LMS.Category  c INNER JOIN ";
            sqlCommand += @"LMS.PresentedLessonCategory  pc ON c.CategoryId  = pc.CategoryId ";
            sqlCommand += $@" WHERE pc.PresentedLessonId = {presentedLessonId}";
            return GetConnection.Query<KeyValuePair<string, int>>(sqlCommand).ToList();

        }
    }
}
