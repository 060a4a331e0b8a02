/*
 * Returns the tags attached to one presented lesson as title/id pairs, queried with Dapper through
 * the base repository's connection.
 */
using Data.Repository;
using Model.LMS;
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace Data.LMS.Tag
{
    public class TagRepository : GenericRepository<Model.LMS.Tag, int>, ITagRepository
    {
        public List<KeyValuePair<string, int>> GetPresentedLessonTags(int presentedLessonId)
        {
            // The aliases make Title the Key and TagId the Value, so tag 5 titled Math becomes
            // (Math, 5).
            string sql = "SELECT t.TagId  [Value], t.Title  [Key]";
            sql += "   FROM LMS.Tag  t INNER JOIN ";
            sql += "LMS.PresentedLessonTag  pt ON t.TagId = pt.TagId ";
            sql += " WHERE pt.PresentedLessonId = @PresentedLessonId";

            return GetConnection.Query<KeyValuePair<string, int>>(sql, new { PresentedLessonId = presentedLessonId }).ToList();
        }
    }
}
