/*
 * Reads course-offering ("presented lesson") data for one branch from SQL Server with Dapper and
 * returns it as DTOs for listing, searching, statistics and learning-path screens. Some methods
 * call stored procedures. Others build SQL text inline, with ids either written into the text or
 * bound as parameters. The three multi-mapping readers fold repeated joined rows into one object
 * per PresentedLessonId through a local dictionary. The current, past and widget lists run a
 * second query for teacher names and merge them by PresentedLessonId. Paging and sort clauses come
 * from Framework.Helper.Helper, and caller-supplied sort names are first matched to DTO property
 * names by GetSortableColumn.
 */
using Data.LMS.PresentedLesson.Dto;
using Data.Repository;
using Dapper;
using Framework.Enums;
using Framework.Helper;
using Framework.Utility;
using Microsoft.IdentityModel.Tokens;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace Data.LMS.PresentedLesson
{
    // The Dto classes, which the namespaces Data.LMS.TakeCourse, .Category, .Tag and Data.Department would hide.
    using TakeCourse = Dto.TakeCourse;
    using Category = Dto.Category;
    using Tag = Dto.Tag;
    using Department = Dto.Department;
    /// <summary>
    /// Every query runs on the connection obtained from the inherited GetConnection member. Several
    /// methods also need database objects that this class only names: stored procedures, scalar
    /// functions such as dbo.GetTeachersFullName, and a relation literally called
    /// GetCartableActivities.
    /// </summary>
    public class PresentedLessonRepository : GenericRepository<Model.LMS.PresentedLesson, int>, IPresentedLessonRepository
    {
        /// <summary>
        /// Returns one model per PresentedLessonId for the branch, with its teachers, take courses,
        /// categories, tags and departments gathered into lists that hold no duplicates.
        /// </summary>
        public List<GetPresentedLessonListForZendavexModel> GetPresentedLessonListForZendavex(int branchId)
        {

            // Keyed by PresentedLessonId so that rows repeating the same lesson merge into one
            // object. For example, a lesson returned on 6 rows (2 teachers × 3 tags) ends up as a
            // single entry with 2 teachers and 3 tags.
            Dictionary<int, GetPresentedLessonListForZendavexModel> lookup = new Dictionary<int, GetPresentedLessonListForZendavexModel>();
            var conn = GetConnection;

            var proc = "dbo.GetPresentedLessonListForZendavex";

            // The result of Query is discarded. Dapper buffers by default, so the map callback has
            // already run for every row before the call returns, and the real output is what was
            // collected in lookup. The splitOn names cut each row into six objects in the order of
            // the generic arguments. The procedure's columns must therefore appear in that order,
            // or properties land on the wrong object. When a split's leading id column is null, as
            // with an outer join that found no match, Dapper passes null for that object.
            conn.Query<GetPresentedLessonListForZendavexModel, UserModel, TakeCourse, Category, Tag, Department, GetPresentedLessonListForZendavexModel>(proc,
                (presentedLesson, user, takeCourses, categories, tags, department) =>
                {
                    // The first row seen for a lesson supplies the kept object. Later rows for the
                    // same lesson only add children, so their scalar columns are ignored.
                    GetPresentedLessonListForZendavexModel pl;
                    if (!lookup.TryGetValue(presentedLesson.PresentedLessonId, out pl))
                    {
                        pl = presentedLesson;
                        lookup.Add(presentedLesson.PresentedLessonId, pl);
                    }

                    // The lists are created here on the kept object, so a lesson whose joins found
                    // no children still returns empty lists rather than null.
                    if (pl.Teachers == null)
                        pl.Teachers = new List<UserModel>();

                    // The same teacher repeats on every row that differs in another child, so the
                    // UserId check adds each teacher only once. With 2 teachers and 3 tags, each
                    // teacher arrives on 3 rows but is added a single time.
                    if (user != null && pl.Teachers.All(d => d.UserId != user.UserId))
                    {
                        pl.Teachers.Add(user);
                    }

                    if (pl.TakeCourses == null)
                        pl.TakeCourses = new List<TakeCourse>();

                    // Deduplicated by TakeCourseId, for the same cross-product reason as teachers.
                    if (takeCourses != null && pl.TakeCourses.All(d => d.TakeCourseId != takeCourses.TakeCourseId))
                    {
                        pl.TakeCourses.Add(takeCourses);
                    }

                    if (pl.Categories == null)
                        pl.Categories = new List<Category>();

                    // Deduplicated by CategoryId. Unlike the selected-list reader, this one does
                    // not filter out a category object whose CategoryId is zero.
                    if (categories != null && pl.Categories.All(d => d.CategoryId != categories.CategoryId))
                    {
                        pl.Categories.Add(categories);
                    }

                    if (pl.Tags == null)
                        pl.Tags = new List<Tag>();

                    // Deduplicated by TagId.
                    if (tags != null && pl.Tags.All(d => d.TagId != tags.TagId))
                    {
                        pl.Tags.Add(tags);
                    }

                    if (pl.Departments == null)
                        pl.Departments = new List<Department>();

                    // Deduplicated by DepartmentId.
                    if (department != null && pl.Departments.All(d => d.DepartmentId != department.DepartmentId))
                    {
                        pl.Departments.Add(department);
                    }

                    return pl;


                }, new { BranchId = branchId },
                   splitOn: "UserId , TakeCourseId , CategoryId , TagId , DepartmentId",
                   commandType: CommandType.StoredProcedure);

            // Order follows Dictionary enumeration of lookup. The Dictionary contract does not
            // promise that this matches the order the procedure returned rows in.
            var result = new List<GetPresentedLessonListForZendavexModel>();
            result.AddRange(lookup.Values);

            return result;
        }

        /// <summary>
        /// Like the full list, but it passes RowCount to the procedure and maps only a category per
        /// row. This gives a shorter list with categories attached.
        /// </summary>
        public List<GetSelectedPresentedLessonListForZendavexModel> GetSelectedPresentedLessonListForZendavex(int branchId, int rowCount)
        {

            // Folds repeated rows by PresentedLessonId, as in the full list: the first row's
            // object is kept and later rows add categories.
            Dictionary<int, GetSelectedPresentedLessonListForZendavexModel> lookup = new Dictionary<int, GetSelectedPresentedLessonListForZendavexModel>();
            var conn = GetConnection;

            var proc = "dbo.GetSelectedPresentedLessonListForZendavex";

            // With a single split at CategoryId, the procedure's columns must list the lesson
            // columns first, then the category columns starting at CategoryId.
            conn.Query<GetSelectedPresentedLessonListForZendavexModel, Category, GetSelectedPresentedLessonListForZendavexModel>(proc,
                (selectedPresentedLesson, categories) =>
                {
                    GetSelectedPresentedLessonListForZendavexModel pl;
                    if (!lookup.TryGetValue(selectedPresentedLesson.PresentedLessonId, out pl))
                    {
                        pl = selectedPresentedLesson;
                        lookup.Add(selectedPresentedLesson.PresentedLessonId, pl);
                    }

                    if (pl.Categories == null)
                        pl.Categories = new List<Category>();

                    // Rows with no real category are skipped, whether the category is null or has
                    // a null or zero CategoryId. A lesson with no categories then keeps an empty
                    // list instead of a placeholder entry with id 0.
                    if (categories == null || categories.CategoryId == null || categories.CategoryId == 0)
                        return pl;

                    // Deduplicates by CategoryId when several rows of the same lesson carry the
                    // same category.
                    if (pl.Categories.All(d => d.CategoryId != categories.CategoryId))
                    {
                        pl.Categories.Add(categories);
                    }

                    return pl;


                }, new { BranchId = branchId, RowCount = rowCount },
                   splitOn: "CategoryId",
                   commandType: CommandType.StoredProcedure);

            var result = new List<GetSelectedPresentedLessonListForZendavexModel>();
            result.AddRange(lookup.Values);

            return result;
        }

        /// <summary>
        /// Collects the lessons returned for the user, then adds up their points and picks the
        /// highest badge the total reaches. The result is one summary object holding the total,
        /// badge title, badge image URL and the lesson list.
        /// </summary>
        public GetUserPresentedLessonListForZendavexModel GetUserPresentedLessonListForZendavex(int branchId, string userName)
        {
            // Same folding scheme as GetPresentedLessonListForZendavex: one object per
            // PresentedLessonId with deduplicated child lists.
            Dictionary<int, PresentedLessonForZendavex> lookup = new Dictionary<int, PresentedLessonForZendavex>();
            var conn = GetConnection;

            var proc = "dbo.GetUserPresentedLessonListForZendavex";

            // The splitOn order matches the full-list reader, so the procedure must return its
            // columns in the same layout.
            conn.Query<PresentedLessonForZendavex, UserModel, TakeCourse, Category, Tag, Department, PresentedLessonForZendavex>(proc,
                (userPresentedLesson, user, takeCourses, categories, tags, department) =>
                {
                    PresentedLessonForZendavex pl;
                    if (!lookup.TryGetValue(userPresentedLesson.PresentedLessonId, out pl))
                    {
                        pl = userPresentedLesson;
                        lookup.Add(userPresentedLesson.PresentedLessonId, pl);
                    }

                    if (pl.Teachers == null)
                        pl.Teachers = new List<UserModel>();

                    if (user != null && pl.Teachers.All(d => d.UserId != user.UserId))
                    {
                        pl.Teachers.Add(user);
                    }

                    if (pl.TakeCourses == null)
                        pl.TakeCourses = new List<TakeCourse>();

                    if (takeCourses != null && pl.TakeCourses.All(d => d.TakeCourseId != takeCourses.TakeCourseId))
                    {
                        pl.TakeCourses.Add(takeCourses);
                    }

                    if (pl.Categories == null)
                        pl.Categories = new List<Category>();

                    if (categories != null && pl.Categories.All(d => d.CategoryId != categories.CategoryId))
                    {
                        pl.Categories.Add(categories);
                    }

                    if (pl.Tags == null)
                        pl.Tags = new List<Tag>();

                    if (tags != null && pl.Tags.All(d => d.TagId != tags.TagId))
                    {
                        pl.Tags.Add(tags);
                    }

                    if (pl.Departments == null)
                        pl.Departments = new List<Department>();

                    if (department != null && pl.Departments.All(d => d.DepartmentId != department.DepartmentId))
                    {
                        pl.Departments.Add(department);
                    }

                    return pl;


                }, new { BranchId = branchId, UserName = userName },
                   splitOn: "UserId , TakeCourseId , CategoryId , TagId , DepartmentId",
                   commandType: CommandType.StoredProcedure);

            var pplList = new List<PresentedLessonForZendavex>();
            pplList.AddRange(lookup.Values);


            // Summed after folding, so each lesson's points count once however many rows the
            // procedure returned for it. For example, lessons worth 10 and 25 points give 35.
            var sum = pplList.Sum(s => s.UserPresentedLessonPoint);

            // Loads the branch's badges whose RequiredPoint is at most the total, then takes the
            // one with the largest RequiredPoint. With badges at 0, 30 and 50 and a total of 35,
            // the 30-point badge is chosen. If none qualifies, MaxBy yields null, which the result
            // initialiser handles.
            var badge = new Data.Gamification.Badge.BadgeRepository().GetList("where BranchId=@BranchId and RequiredPoint<=@Point", new { BranchId = branchId, Point = sum }).MaxBy(b => b.RequiredPoint);

            // The CDN setting is read on every call, but it is only used when a badge was found.
            var cdnUrl = new Data.Setting.Setting.SettingRepository().GetSettingValue(branchId, DefinitionConstant.CdnUrl);

            // With no badge, or a badge with an empty title, Badge and BadgeImageUrl are empty
            // strings. When a badge exists, the image URL needs the CdnUrl setting to exist for
            // the branch, because the null-forgiving operator does not check it.
            var result = new GetUserPresentedLessonListForZendavexModel()
            {
                SumUserPoint = sum,
                Badge = badge != null && !string.IsNullOrEmpty(badge.Title) ? badge.Title : "",
                BadgeImageUrl = badge != null ? Framework.Utility.Converter.GenerateUrlByCdnUrlAndBranchId(branchId, cdnUrl!.SettingValue, badge.Image) : "",
                PresentedLessonList = pplList
            };

            return result;
        }

        /// <summary>
        /// Lists active, not-yet-ended lessons on which the user holds a role of the TakeCourse
        /// entity type, optionally filtered by search text. Results are newest enrolment first, one
        /// page at a time, and each lesson carries its teachers' display names.
        /// </summary>
        public List<GetUserPresentedLessonDto> GetCurrentPresentedLessonList(int branchId, int userId, string search, int pageSize, int pageNumber)
        {
            // count(*) over() is evaluated inside the CTE, before paging, so every row on the page
            // carries the total number of matches for a pager. A null or empty search disables
            // filtering. Otherwise a lesson matches on its title, group, term title or lesson
            // code, or when any teacher-role user on it matches by username, first name or last
            // name. The search text is bound, but % and _ inside it still act as LIKE wildcards.
            var query = $"with cte as (" +
                        $"\r\nselect pl.PresentedLessonId , pl.PresentedLessonTitle , pl.LessonGroup , pl.ImageName , pl.EndDate , pl.CreateDateTime ,\r\n       t.TermTitle , l.LessonCode , plp.Progress,ur.CreateDateTime TakeCourseDate,count(*) over() as TotalCount\r\nfrom LMS.PresentedLesson pl\r\n    join LMS.Lesson l on l.LessonId = pl.LessonId\r\n    join Membership.UserRole ur on ur.EntityId = pl.PresentedLessonId\r\n    join Membership.UserBranch ub on ub.UserId = ur.UserId and ub.BranchId = pl.BranchId\r\n    join LMS.Term t on t.TermId = pl.TermId\r\n    left join LMS.PresentedLessonProgress plp on plp.PresentedLessonId = pl.PresentedLessonId and plp.UserId = ur.UserId\r\nwhere pl.IsActive = 1\r\n    and ur.EntityType = @EntityType\r\n    and pl.BranchId = @branchId\r\n    and ur.UserId = @userId\r\n    and \r\n    (\r\n        pl.EndDate is null\r\n        or pl.EndDate >= GetDate()\r\n    )\r\n    and\r\n    (\r\n        coalesce(@search , '') = ''\r\n        or pl.PresentedLessonTitle like '%' + @search +'%'\r\n        or pl.LessonGroup like '%' + @search +'%'\r\n        or t.TermTitle like '%' + @search +'%'\r\n        or l.LessonCode like '%' + @search +'%'\r\n        or exists\r\n            (\r\n                select 1\r\n                from Membership.[User] ut\r\n                    join Membership.UserRole urt on urt.UserId = ut.UserId\r\n                    join Membership.Role rt on rt.RoleId = urt.RoleId\r\n                where\r\n                    (\r\n                        ut.Username like '%' + @search +'%'\r\n                        or ut.FirstName like '%' + @search +'%'\r\n                        or ut.LastName like '%' + @search +'%'\r\n                    )\r\n                    and urt.EntityType = ur.EntityType and urt.EntityId = pl.PresentedLessonId\r\n                    and rt.IsTeacher = 1\r\n            )\r\n    )";

            // Closes the CTE opened above, so the outer select can read its rows.
            query += ") ";

            // TakeCourseDate is the role row's CreateDateTime, so the most recently enrolled
            // lessons come first. The paging text is appended after this ORDER BY.
            query += "\r\nselect PresentedLessonId , PresentedLessonTitle , LessonGroup , ImageName , EndDate , CreateDateTime , TermTitle , LessonCode , Progress , TotalCount,TakeCourseDate\r\nfrom cte\r\norder by TakeCourseDate desc";

            query += Framework.Helper.Helper.Paging(pageSize, pageNumber);

            // The anonymous object's property names supply @EntityType, @branchId, @userId and
            // @search.
            var result = GetConnection.Query<GetUserPresentedLessonDto>(query, new { EntityType = (int)EntityTypeEnum.TakeCourse, branchId, userId, search }).ToList();

            // Returning early here is needed: with no lessons, the OR-chain built below would be
            // empty and produce the invalid clause "and ()".
            if (!result.Any())
                return result;

            // Fetches every teacher-role user on the page's lessons in one query. EntityId is
            // aliased to PresentedLessonId so each teacher row can be matched back to its lesson.
            query = $"\r\nselect u.Username , u.FirstName , u.LastName , ur.EntityId as PresentedLessonId\r\nfrom Membership.UserRole ur\r\n    join Membership.Role r on r.RoleId = ur.RoleId\r\n    join Membership.[User] u on u.UserId = ur.UserId\r\nwhere r.IsTeacher = 1\r\n    and ur.EntityType = {(int)EntityTypeEnum.TakeCourse}";

            // Builds the id filter from the int ids already read. Lessons 7 and 9 give " and
            // (ur.EntityId = 7 or ur.EntityId = 9)".
            query += " and (" + string.Join(" or ", result.Select(ppl => "ur.EntityId = " + ppl.PresentedLessonId)) + ")";

            var userList = GetConnection.Query<Membership.User.Dtos.UserDto>(query).ToList();

            if (!userList.Any())
                return result;

            // Attaches each lesson's teachers in memory. AddRange needs TeacherUserNameList to be
            // non-null when Dapper materialises the DTO.
            foreach (var presentedLesson in result)
            {
                var teacherUserNameList = userList.Where(userDto => userDto.PresentedLessonId == presentedLesson.PresentedLessonId).ToList();

                if (teacherUserNameList.Any())
                {
                    // The full name is used only when both first and last names are non-blank. A
                    // teacher with FirstName "Ana" and a blank LastName is shown by Username
                    // instead.
                    presentedLesson.TeacherUserNameList.AddRange(teacherUserNameList.Select(userDto => string.IsNullOrWhiteSpace(userDto.FirstName) || string.IsNullOrWhiteSpace(userDto.LastName) ? 
                                                                userDto.Username : Framework.Utility.Converter.ConcatStrings(new[] { userDto.FirstName, userDto.LastName }, " ")));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the rows of Sp_GetWeeklyActivities for the user and branch, mapped onto
        /// WeeklyActivityDto by column name.
        /// </summary>
        public List<WeeklyActivityDto> GetWeeklyActivities(int branchId, int userId)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@UserId", userId);
            parameters.Add("@BranchId", branchId);

            SqlConnection conn = GetConnection;
            string proc = $"[dbo].[Sp_GetWeeklyActivities]";
            return conn.Query<WeeklyActivityDto>(proc, parameters, commandType: CommandType.StoredProcedure).ToList();
        }
        /// <summary>
        /// Returns a lesson's teacher-role users with a profile image value, or null rather than an
        /// empty sequence when the lesson has none. Callers must therefore test for null.
        /// </summary>
        public IEnumerable<GetPresentedLessonTeacherItemDto> GetPresentedLessonTeacher(int presentedLessonId)
        {
            // The left join keeps teachers with no matching UserProfile row. Their ImageProfile is
            // then null.
            var sql = "select U.UserId, U.FirstName,U.LastName,UP.KeyValue as ImageProfile\r\n           from [Membership].[User] U\r\n           inner join  [Membership].[UserRole] UR on UR.UserId=U.UserId and UR.EntityType=" + (int)(EntityTypeEnum.TakeCourse) + " and UR.EntityId=@PresentedLessonId \r\n           inner join  [Membership].[Role] R on R.RoleId=UR.RoleId and R.IsTeacher=1\r\n           left join  [Membership].[UserProfile] UP on UP.UserId=U.UserId and UP.ProfileKeyId=1";

            // The connection is disposed when this block ends. Dapper's buffered Query has already
            // read all rows, so the returned sequence stays usable after that.
            using (var connection = GetConnection)
            {
                var result = connection.Query<GetPresentedLessonTeacherItemDto>(sql, new { PresentedLessonId = presentedLessonId });
                if (result != null && result.Any())
                {
                    return result;
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the workbook rows produced by Sp_GetPresentedLessonWorkbook for this user,
        /// branch and lesson.
        /// </summary>
        public List<PresentedLessonWorkbookDto> GetPresentedLessonWorkbook(int branchId, int userId, int presentedLessonId)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@UserId", userId);
            parameters.Add("@BranchId", branchId);
            parameters.Add("@PresentedLessonId", presentedLessonId);

            SqlConnection conn = GetConnection;
            string proc = $"[dbo].[Sp_GetPresentedLessonWorkbook]";
            return conn.Query<PresentedLessonWorkbookDto>(proc, parameters, commandType: CommandType.StoredProcedure).ToList();
        }

        /// <summary>
        /// Returns title, term, department and other header fields for one lesson, or null when no
        /// row matches.
        /// </summary>
        public PresentedLessonInformationDto GetPresentedLessonInformation(int presentedLessonId)
        {

            var sql = "SELECT pl.PresentedLessonTitle Title,pl.PresentedLessonId Id,t.TermTitle TermTitle, d.Title DepartmentTitle, pl.EndDate, pl.ImageName Image, pl.Description ";
            sql += " FROM LMS.PresentedLesson pl   ";
            sql += "INNER JOIN  LMS.Term  t ";
            sql += "ON t.TermId = pl.TermId  ";
            sql += "INNER JOIN ";
            // Both department joins are inner joins. A lesson with no department link returns
            // null. A lesson with several departments yields several rows, and FirstOrDefault
            // keeps whichever arrives first, since there is no ORDER BY.
            sql += "Department.PresentedLessonDepartment pd ON pl.PresentedLessonId =pd.PresentedLessonId ";
            sql += "INNER JOIN ";
            sql += "Department.Department d ON pd.DepartmentId = d.DepartmentId ";
            // The int id is written into the SQL text rather than bound as a parameter.
            sql += $"WHERE    pl.PresentedLessonId = {presentedLessonId} ";
            return GetConnection.Query<PresentedLessonInformationDto>(sql).FirstOrDefault();
        }

        /// <summary>
        /// Returns at most 8 of the user's current lessons, soonest deadline first, with teacher
        /// display names attached the same way as GetCurrentPresentedLessonList.
        /// </summary>
        public List<GetUserPresentedLessonDto> GetPresentedLessonWidget(int branchId, int userId)
        {
            // A null EndDate is treated as 9999-12-31 when sorting, so open-ended lessons come
            // after every dated one. Ties are broken by CreateDateTime ascending, oldest first.
            var query = $"\r\nselect top 8 pl.PresentedLessonId , PresentedLessonTitle , LessonGroup , ImageName , TermTitle , LessonCode , Progress\r\nfrom LMS.PresentedLesson pl\r\n\tjoin Membership.UserRole ur on ur.EntityId = pl.PresentedLessonId\r\n\tjoin LMS.Lesson l on l.LessonId = pl.LessonId\r\n\tjoin Membership.UserBranch ub on ub.UserId = ur.UserId and ub.BranchId = pl.BranchId\r\n\tjoin LMS.Term t on t.TermId = pl.TermId\r\n\tLeft Join LMS.PresentedLessonProgress plp On plp.PresentedLessonId = pl.PresentedLessonId and plp.UserId = ur.UserId\r\nwhere pl.IsActive = 1\r\n\tand ur.EntityType = {(int)EntityTypeEnum.TakeCourse}\r\n\tand pl.BranchId = {branchId}\r\n\tand ur.UserId = {userId}\r\n\tand (pl.EndDate is null or pl.EndDate >= GetDate())\r\norder by coalesce(pl.EndDate , '9999-12-31') , pl.CreateDateTime \r\n";

            var result = GetConnection.Query<GetUserPresentedLessonDto>(query).ToList();

            // Prevents the empty "and ()" clause the teacher query would otherwise get.
            if (!result.Any())
                return result;

            query = $"\r\nselect u.Username , u.FirstName , u.LastName , ur.EntityId as PresentedLessonId\r\nfrom Membership.UserRole ur\r\n    join Membership.Role r on r.RoleId = ur.RoleId\r\n    join Membership.[User] u on u.UserId = ur.UserId\r\nwhere r.IsTeacher = 1 and ur.EntityType = {(int)EntityTypeEnum.TakeCourse}\r\n";


            // Restricts the teacher lookup to the ids of the up to 8 lessons already returned.
            query += " and (" + string.Join(" or ", result.Select(ppl => "ur.EntityId = " + ppl.PresentedLessonId)) + ")";

            var userList = GetConnection.Query<Membership.User.Dtos.UserDto>(query).ToList();

            if (!userList.Any())
                return result;


            // A lesson without teacher rows keeps whatever TeacherUserNameList it was created
            // with.
            foreach (var presentedLesson in result)
            {
                var teacherUserNameList = userList.Where(userDto => userDto.PresentedLessonId == presentedLesson.PresentedLessonId).ToList();

                if (teacherUserNameList.Any())
                {
                    presentedLesson.TeacherUserNameList.AddRange(teacherUserNameList.Select(userDto => string.IsNullOrWhiteSpace(userDto.FirstName) || string.IsNullOrWhiteSpace(userDto.LastName) ?
                                                               userDto.Username : Framework.Utility.Converter.ConcatStrings(new[] { userDto.FirstName, userDto.LastName }, " ")));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the learning-path rows from Sp_GetLearningPath for the user, branch and lesson.
        /// </summary>
        public List<LerningPathDto> GetLearningPath(int branchId, int presentedLessonId, int userId)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@UserId", userId);
            parameters.Add("@BranchId", branchId);
            parameters.Add("@PresentedLessonId", presentedLessonId);

            SqlConnection conn = GetConnection;
            string proc = $"[dbo].[Sp_GetLearningPath]";
            return conn.Query<LerningPathDto>(proc, parameters, commandType: CommandType.StoredProcedure).ToList();
        }

        /// <summary>
        /// Same parameters and DTO as GetLearningPath, but reads from Sp_GetSideBarLearningPath.
        /// </summary>
        public List<LerningPathDto> GetSideBarLearningPath(int branchId, int presentedLessonId, int userId)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@UserId", userId);
            parameters.Add("@BranchId", branchId);
            parameters.Add("@PresentedLessonId", presentedLessonId);

            SqlConnection conn = GetConnection;
            string proc = $"[dbo].[Sp_GetSideBarLearningPath]";
            return conn.Query<LerningPathDto>(proc, parameters, commandType: CommandType.StoredProcedure).ToList();
        }
        /// <summary>
        /// Takes only the lesson id, with no user or branch, and returns
        /// Sp_GetTakeCourseLearningPath rows as TakeCourseLerningPathDto.
        /// </summary>
        public List<TakeCourseLerningPathDto> GetTakeCourseLearningPath(int presentedLessonId)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@PresentedLessonId", presentedLessonId);

            SqlConnection conn = GetConnection;
            string proc = $"[dbo].[Sp_GetTakeCourseLearningPath]";
            return conn.Query<TakeCourseLerningPathDto>(proc, parameters, commandType: CommandType.StoredProcedure).ToList();
        }

        /// <summary>
        /// Counterpart of GetCurrentPresentedLessonList for lessons whose EndDate has passed. It
        /// has the same role, branch and search rules and the same teacher-name merge, but the rows
        /// carry no TakeCourseDate.
        /// </summary>
        public List<GetUserPresentedLessonDto> GetPastPresentedLessonList(int branchId, int userId, string search, int pageSize, int pageNumber)
        {
            // Only lessons with a non-null EndDate earlier than now qualify, so this list and the
            // current list never share a lesson. A lesson with a null EndDate appears only in the
            // current list.
            var query = $"with cte as (" +
                     $"\r\nselect pl.PresentedLessonId , pl.PresentedLessonTitle , pl.LessonGroup , pl.ImageName , pl.EndDate , pl.CreateDateTime ,\r\n       t.TermTitle , l.LessonCode , plp.Progress , count(*) over() as TotalCount\r\nfrom LMS.PresentedLesson pl\r\n    join LMS.Lesson l on l.LessonId = pl.LessonId\r\n    join Membership.UserRole ur on ur.EntityId = pl.PresentedLessonId\r\n    join Membership.UserBranch ub on ub.UserId = ur.UserId and ub.BranchId = pl.BranchId\r\n    join LMS.Term t on t.TermId = pl.TermId\r\n    left join LMS.PresentedLessonProgress plp on plp.PresentedLessonId = pl.PresentedLessonId and plp.UserId = ur.UserId\r\nwhere pl.IsActive = 1\r\n    and ur.EntityType = @EntityType\r\n    and pl.BranchId = @branchId\r\n    and ur.UserId = @userId\r\n    and pl.EndDate is not null and pl.EndDate < GetDate()\r\n    and\r\n    (\r\n        coalesce(@search , '') = ''\r\n        or pl.PresentedLessonTitle like '%' + @search +'%'\r\n        or pl.LessonGroup like '%' + @search +'%'\r\n        or t.TermTitle like '%' + @search +'%'\r\n        or l.LessonCode like '%' + @search +'%'\r\n        or exists\r\n            (\r\n                select 1\r\n                from Membership.[User] ut\r\n                    join Membership.UserRole urt on urt.UserId = ut.UserId\r\n                    join Membership.Role rt on rt.RoleId = urt.RoleId\r\n                where\r\n                    (\r\n                        ut.Username like '%' + @search +'%'\r\n                        or ut.FirstName like '%' + @search +'%'\r\n                        or ut.LastName like '%' + @search +'%'\r\n                    )\r\n                    and urt.EntityType = ur.EntityType and urt.EntityId = pl.PresentedLessonId\r\n                    and rt.IsTeacher = 1\r\n            )\r\n    )";

            query += ") ";

            // Most recently ended lessons come first, then the most recently created.
            query += "\r\nselect PresentedLessonId , PresentedLessonTitle , LessonGroup , ImageName , EndDate , CreateDateTime , TermTitle , LessonCode , Progress , TotalCount\r\nfrom cte\r\norder by coalesce(EndDate , '9999-12-31') desc , coalesce(CreateDateTime , '9999-12-31') desc";

            query += Framework.Helper.Helper.Paging(pageSize, pageNumber);

            // Bound parameters must keep these names, because the SQL refers to @EntityType,
            // @branchId, @userId and @search.
            var result = GetConnection.Query<GetUserPresentedLessonDto>(query, new { EntityType = (int)EntityTypeEnum.TakeCourse, branchId, userId, search }).ToList();

            // Returning early keeps the teacher query from being built with an empty id list.
            if (!result.Any())
                return result;

            query = $"\r\nselect u.Username , u.FirstName , u.LastName , ur.EntityId as PresentedLessonId\r\nfrom Membership.UserRole ur\r\n    join Membership.Role r on r.RoleId = ur.RoleId\r\n    join Membership.[User] u on u.UserId = ur.UserId\r\nwhere r.IsTeacher = 1\r\n    and ur.EntityType = {(int)EntityTypeEnum.TakeCourse}";

            // Builds an OR-chain over the returned ids, exactly as in the current-list query.
            query += " and (" + string.Join(" or ", result.Select(ppl => "ur.EntityId = " + ppl.PresentedLessonId)) + ")";

            var userList = GetConnection.Query<Membership.User.Dtos.UserDto>(query).ToList();

            if (!userList.Any())
                return result;

            // Uses the same name rule as the other lists: "First Last" when both parts are
            // non-blank, else Username.
            foreach (var presentedLesson in result)
            {
                var teacherUserNameList = userList.Where(userDto => userDto.PresentedLessonId == presentedLesson.PresentedLessonId).ToList();

                if (teacherUserNameList.Any())
                {
                    presentedLesson.TeacherUserNameList.AddRange(teacherUserNameList.Select(userDto => string.IsNullOrWhiteSpace(userDto.FirstName) || string.IsNullOrWhiteSpace(userDto.LastName) ?
                                                                userDto.Username : Framework.Utility.Converter.ConcatStrings(new[] { userDto.FirstName, userDto.LastName }, " ")));
                }
            }

            return result;
        }

        /// <summary>
        /// Lists public, already-started learning items attached to the branch's lessons, with
        /// search and paging. The items come from four sources: attachment files, contents, SCORM
        /// packages and H5P items. Each row carries the literal EntityType number of its source,
        /// the lesson's title and id, and the teacher info.
        /// </summary>
        public List<ContentRepositoryDto> GetContentRepository(int branchId, string search, int pageSize, int pageNumber)
        {
            // presentedLessonCte expands each lesson into its section details, and each source
            // then joins on SectionDetailId. UNION, not UNION ALL, drops rows that are identical
            // in every column. The search applies to the lesson title, the item title and
            // TeacherInfo, and a null or empty search keeps everything. TotalCount is computed
            // before paging, and rows are ordered by StartDate, then CreateDateTime, newest first.
            var query = "\r\nwith presentedLessonCte as(\r\n                select sd.SectionDetailId,s.SectionId, p.PresentedLessonTitle,p.PresentedLessonId\r\n                          ,[dbo].[GetTeacherInfo](p.PresentedLessonId) TeacherInfo\r\n                FROM          LMS.PresentedLesson p \r\n\t\t\t        INNER JOIN LearningPath.Section s \ton s.PresentedLessonId=p.PresentedLessonId\r\n\t\t\t\t    INNER JOIN LearningPath.SectionDetail sd ON s.SectionId = sd.SectionId\r\n\t\t\t\t\twhere p.BranchId=@BranchId) ,\r\n\t\t\t\t\tcontentRepositoryCte as(\r\n\r\n\r\n                SELECT a.FileTitle  Title,a.AttachmentFileId Id,5  EntityType,a.StartDate,a.EndDate,a.CreateDateTime, presentedLessonCte.*\r\n                            FROM  presentedLessonCte\r\n\t\t\t\t            INNER JOIN  LearningPath.SectionDetailAttachmentFile sda ON presentedLessonCte.SectionDetailId = sda.SectionDetailId \r\n\t\t\t\t            INNER JOIN Attachment.AttachmentFile as a ON sda.AttachmentFileId = a.AttachmentFileId \r\n\t\t\t                where a.IsPublic=1 And a.StartDate<=GETDATE() \r\n                 union\r\n                        SELECT     c.Title ,c.ContentId Id,23 EntityType,c.StartDate,c.EndDate,c.CreateDateTime, presentedLessonCte.*\r\n                         FROM presentedLessonCte\t\t\t\t                      \r\n\t\t\t\t                        INNER JOIN Attachment.Content c ON presentedLessonCte.SectionDetailId = c.SectionDetailId\r\n                        where c.IsPublic=1 And c.StartDate<=GETDATE() \r\n                Union\r\n                        SELECT ss.ScormTitle  Title,ss.ScormId Id,14 EntityType,ss.StartDate,ss.EndDate,ss.CreateDateTime,presentedLessonCte.*\r\n                        FROM presentedLessonCte\r\n\t\t\t\tINNER JOIN LearningPath.SectionDetailScorm sds ON presentedLessonCte.SectionDetailId = sds.SectionDetailId \r\n\t\t\t\tINNER JOIN Scorm.Scorm ss   ON sds.ScormId =ss.ScormId \r\n                where ss.IsPublic=1 And ss.StartDate<=GETDATE()\r\n                union \r\n\r\n                SELECT     h.Title,h.H5PId Id ,32 EntityType,h.StartDate,h.EndDate,h.CreateDateTime, presentedLessonCte.*\r\n                FROM   presentedLessonCte\r\n                    INNER JOIN  H5P.H5P h ON presentedLessonCte.SectionDetailId = h.SectionDetailId\r\n                where h.IsPublic=1 And h.StartDate<=GETDATE()) \r\n              select * ,  count(*) over () as TotalCount from contentRepositoryCte where \r\n                   coalesce(@search , '') = ''\r\n        or PresentedLessonTitle like '%' + @search +'%'\r\n        or Title like '%' + @search +'%'\r\n        or TeacherInfo like '%' + @search +'%'\r\n                order by StartDate DESC,CreateDateTime DESC";

            // Paging text is appended after the ORDER BY that ends the query.
            query += Framework.Helper.Helper.Paging(pageSize, pageNumber);

            return GetConnection.Query<ContentRepositoryDto>(query, new { BranchId = branchId, search }).ToList();
        }

        /// <summary>
        /// Returns one row per lesson on which the user holds a TakeCourse-type role, whether or
        /// not the lesson is active. Each row carries score, progress and the largest matching
        /// payment amount, with defaults filled in.
        /// </summary>
        public List<GetUserEducationStatisticsDto> GetUserEducationStatistics(int branchId, int userId)
        {
            // Nulls are replaced before grouping: a missing EndDate becomes 9999-12-31, a missing
            // IsActive becomes 1, and missing PassScore, Progress and Amount become 0. The
            // take-course and payment joins can multiply rows for a lesson, so grouping on the
            // lesson columns collapses them, and max(Amount) keeps the largest payment amount
            // across them. Branch and user ids are written into the text as ints.
            var query = $"\r\nselect TermTitle , pl.PresentedLessonId , PresentedLessonTitle , coalesce(pl.EndDate , '9999-12-31') EndDate ,\r\n\tcoalesce(pl.IsActive , 1) IsActive , coalesce(PassScore , 0) PassScore , Score,FinalScore , coalesce(Progress , 0) Progress ,\r\n\tcoalesce(max(Amount) , 0) Amount\r\nfrom LMS.PresentedLesson pl\r\n    join LMS.Lesson l on l.LessonId = pl.LessonId\r\n    join Membership.UserRole ur on ur.EntityId = pl.PresentedLessonId\r\n    join Membership.UserBranch ub on ub.UserId = ur.UserId and ub.BranchId = pl.BranchId\r\n    join LMS.Term t on t.TermId = pl.TermId\r\n    left join LMS.PresentedLessonProgress plp on plp.PresentedLessonId = pl.PresentedLessonId and plp.UserId = ur.UserId\r\n    left join LMS.PresentedLessonScore pls on pls.PresentedLessonId = pl.PresentedLessonId and pls.UserId = ur.UserId\r\n    left join LMS.TakeCourse tc on tc.PresentedLessonId = pl.PresentedLessonId\r\n    left join LMS.UserTakeCourse utc on utc.TakeCourseId = tc.TakeCourseId and utc.UserId = ur.UserId\r\n\tleft join Payment.TakeCourcePayment tcpa on tcpa.TakeCourseId = tc.TakeCourseId\r\n\tleft join Payment.Payment pa on pa.PaymentId = tcpa.PaymentId and pa.UserId = utc.UserId and pa.PaymentStatus = 0\r\nwhere ur.EntityType = {(int)EntityTypeEnum.TakeCourse} and pl.BranchId = {branchId} and ur.UserId = {userId}\r\ngroup by TermTitle , pl.PresentedLessonId , PresentedLessonTitle , coalesce(pl.EndDate , '9999-12-31') , coalesce(pl.IsActive , 1) ,\r\n\tcoalesce(PassScore , 0) , Score,FinalScore , coalesce(Progress , 0)\r\norder by TermTitle , pl.PresentedLessonId";
            return GetConnection.Query<GetUserEducationStatisticsDto>(query).ToList();
        }

        /// <summary>
        /// Counts the joined role rows on active lessons for the user in the branch. If the user
        /// had two TakeCourse-type role rows for one lesson, that lesson would count twice.
        /// </summary>
        public int GetUserPresentedLessonCount(int branchId, int userId)
        {
            var query = $" select Count(pl.PresentedLessonId)\r\n    from LMS.PresentedLesson pl  \r\n    join Membership.UserRole ur on ur.EntityId = pl.PresentedLessonId\r\n    join Membership.UserBranch ub on ub.UserId = ur.UserId and ub.BranchId = pl.BranchId\r\n    where ur.EntityType = {(int)EntityTypeEnum.TakeCourse} and pl.BranchId = {branchId} and ur.UserId = {userId} and pl.IsActive=1";
            return GetConnection.Query<int>(query).FirstOrDefault();
        }

        /// <summary>
        /// Reads the user's rows from the relation named GetCartableActivities, with the caller's
        /// filters and paging applied by Helper.Filter. The sort is forced onto a known column, and
        /// CreateDateTime descending is always added as a secondary sort.
        /// </summary>
        public List<WeeklyActivityDto> GetCartableActivities(int branchId, int userId, CollectionHelper collectionHelper)
        {
            // A null helper is replaced, so callers may pass null. A non-null helper is changed in
            // place: its Sort and SecondarySort are overwritten and stay that way for the caller.
            collectionHelper ??= new CollectionHelper();

            // Only a name that matches a WeeklyActivityDto property, ignoring case and surrounding
            // spaces, is kept. For example, " enddate " becomes "EndDate", and an unknown name
            // falls through to the default sort.
            var sortColumn = collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName)
                ? null
                : GetSortableColumn<WeeklyActivityDto>(collectionHelper.Sort.ColumnName);

            if (sortColumn != null)
            {
                collectionHelper.Sort.ColumnName = sortColumn;
            }
            else
            {
                // The default replaces the whole Sort, including any SortType the caller set.
                // Because a null EndDate counts as 9999-12-31 and the order is descending,
                // open-ended activities sort first.
                collectionHelper.Sort = new Sort
                {
                    ColumnName = "coalesce(EndDate , '9999-12-31')",
                    SortType = ESortType.Descending
                };
            }

            // Replaces any secondary sorts the caller supplied, so ties always fall back to newest
            // CreateDateTime.
            collectionHelper.SecondarySort = new List<Sort>
            {
                new Sort
                {
                    ColumnName = "CreateDateTime",
                    SortType = ESortType.Descending
                }
            };
            using (SqlConnection conn = GetConnection)
            {

                // nameof yields the literal text "GetCartableActivities", so the database must
                // contain an object with exactly that name. The int ids are written into the text.
                string query = $"select * from  {nameof(GetCartableActivities)} activities where userid={userId} and BranchId={branchId} ";

                query = Framework.Helper.Helper.Filter<WeeklyActivityDto>(collectionHelper, query);

                // An empty string from Filter makes this method return null rather than an empty
                // list.
                if (query == string.Empty)
                    return null;
                return conn.Query<WeeklyActivityDto>(query).ToList();
            };
        }

        /// <summary>
        /// Returns true when any integer returned by Sp_PresenceAbsence equals 2 or 3. It returns
        /// false for an empty result or any other values.
        /// </summary>
        public bool CheckPresence(int branchId, int userId, int presentedLessonId)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@BranchId", branchId);
            parameters.Add("@PresentedLessonId", presentedLessonId);
            parameters.Add("@UserId", userId);

            SqlConnection conn = GetConnection;
            string proc = $"[dbo].[Sp_PresenceAbsence]";
            return conn.Query<int>(proc, parameters, commandType: CommandType.StoredProcedure).ToList().Any(a => a == 2 || a == 3);
        }

        /// <summary>
        /// Lists lessons that can still be taken in the branch, 12 per page, newest first. Each row
        /// carries its price and teacher names, with optional category, teacher, price and "not
        /// already enrolled" filters.
        /// </summary>
        public List<FetchObtainablePresentedLessonListDto> FetchObtainablePresentedLessonList(FetchObtainablePresentedLessonListRequest request)
        {
            // A lesson qualifies only if it is active and not ended, and has at least one active
            // take course that is within its start and end dates and has fewer UserTakeCourse rows
            // than its Capacity. A null or 0 CategoryId, a null or empty TeacherList, and a null
            // UserId each turn their filter off. When UserId is given, lessons where that user
            // already holds a role with EntityType 2 are excluded. FromPrice and ToPrice act as
            // inclusive bounds, and 0 or null means unbounded.
            var query = " with cte as (\r\nselect\r\n\tpl.PresentedLessonId ,\r\n\tpl.ImageName ,\r\n\tpl.PresentedLessonTitle ,\r\n\tt.TermTitle ,\r\n\tl.LessonCode ,\r\n\tpl.LessonGroup ,\r\n\tdbo.GetTeachersFullName(pl.PresentedLessonId , pl.BranchId , @LanguageId , 0) TeacherName ,\r\n\tpl.CreateDateTime,\r\n\tdbo.GetTakeCoursePriceToShow(PresentedLessonId) PriceToShow,\r\n\tdbo.GetTakeCoursePrice(PresentedLessonId) Price\r\nfrom LMS.PresentedLesson pl\r\n\tjoin LMS.Lesson l on l.LessonId = pl.LessonId\r\n\tjoin LMS.Term t on t.TermId = pl.TermId\r\nwhere\r\n    pl.IsActive=1\r\n    and\r\n\tpl.BranchId = @BranchId\r\n\tand\r\n\t(pl.EndDate is null or pl.EndDate >= GetDate())\r\n\tand\r\n\t(\r\n\t\tselect count(*)\r\n\t\tfrom LMS.TakeCourse tc\r\n\t\twhere\r\n\t\t\ttc.IsActive = 1\r\n\t\t\tand\r\n\t\t\ttc.PresentedLessonId = pl.PresentedLessonId\r\n\t\t\r\n\t         and\r\n\t\t\t(tc.StartDate is null OR tc.StartDate <=getdate())\r\n\t\t\tand \r\n\t\t\t(tc.enddate is null OR tc.enddate >getdate())\r\n\t\t\tand\r\n\t\t    (select count(*) from [LMS].[UserTakeCourse] UTC where UTC.TakeCourseId=tc.TakeCourseId)<tc.Capacity\r\n\t\t\r\n\t) > 0\r\n\tand\r\n\t(\r\n\t\t@CategoryId is null\r\n\t\tor\r\n\t\t@CategoryId = 0\r\n\t\tor\r\n\t\texists\r\n\t\t\t(\r\n\t\t\t\tselect 1\r\n\t\t\t\tfrom LMS.PresentedLessonCategory plc\r\n\t\t\t\t\tjoin LMS.Category c on c.CategoryId = plc.CategoryId\r\n\t\t\t\twhere plc.PresentedLessonId = pl.PresentedLessonId and plc.CategoryId = @CategoryId\r\n\t\t\t)\r\n\t)\r\n\tand\r\n\t(\r\n\t    @TeacherList is null\r\n        or\r\n\t\t@TeacherList = ''\r\n\t\tor\r\n\t\texists\r\n\t\t\t(\r\n\t\t\t\tselect 1\r\n\t\t\t\tfrom Membership.UserRole ur\r\n\t\t\t\t\tjoin Membership.Role r on r.RoleId = ur.RoleId and r.IsTeacher = 1\r\n\t\t\t\twhere\r\n\t\t\t\t\tur.EntityType = @EntityType\r\n\t\t\t\t\tand ur.EntityId = pl.PresentedLessonId\r\n\t\t\t\t\tand ur.UserId in(select * from dbo.CSVToTable(@TeacherList , ','))\r\n\t\t\t)\r\n\t)\r\nand \r\n\t(\r\n@UserId is null\r\nor \r\n(@UserId is not null AND not exists(select 1 from Membership.UserRole ur where ur.UserId = @UserId and ur.EntityType=2 and ur.EntityId = pl.PresentedLessonId))\r\n\r\n\t)\r\n\r\n\tgroup by\tpl.PresentedLessonId ,\r\n\tpl.ImageName ,\r\n\tpl.PresentedLessonTitle ,\r\n\tt.TermTitle ,\r\n\tl.LessonCode ,\r\n\tpl.LessonGroup ,\r\n\tdbo.GetTeachersFullName(pl.PresentedLessonId , pl.BranchId , 1, 0)  ,\r\npl.BranchId ,\r\n\tpl.CreateDateTime\r\n\r\n         ) \r\nselect \tPresentedLessonId , ImageName , PresentedLessonTitle ,Price,PriceToShow, TermTitle , LessonCode , LessonGroup , TeacherName , count(*) over() as TotalCount\r\nfrom cte\r\nwhere  \r\n\t\t\t((@FromPrice is null or @FromPrice = 0 or Price >= @FromPrice)\r\n\t\t\tand\r\n\t\t\t(@ToPrice is null or @ToPrice = 0 or Price <= @ToPrice))\r\norder by CreateDateTime desc , PresentedLessonId desc ";

            // The page size is fixed at 12 here, whatever the request asks for.
            query += Framework.Helper.Helper.Paging(12, request.PageNumber);

            // The @ before each property is C#'s verbatim-identifier prefix, so the properties are
            // simply named BranchId, UserId and so on, which Dapper binds to the @-named SQL
            // parameters. TeacherList is joined with commas, so [4, 9] becomes "4,9" for
            // dbo.CSVToTable, and an empty list gives "", which disables the teacher filter. The
            // list itself must not be null, because string.Join throws on null.
            return GetConnection.Query<FetchObtainablePresentedLessonListDto>(query, new
            {
                @BranchId = request.BranchId,
                @UserId = request.UserId,
                @LanguageId = request.LanguageId,
                @FromPrice = request.FromPrice,
                @ToPrice = request.ToPrice,
                @CategoryId = request.CategoryId,
                @TeacherList = string.Join(",", request.TeacherList),
                @EntityType = (int)EntityTypeEnum.TakeCourse

            }).ToList();
        }

        /// <summary>
        /// Returns the image, title and progress of one lesson for a user who holds a
        /// TakeCourse-type role on it. It returns null when there is no such role.
        /// </summary>
        public GetPresentedLessonMinimalDetailDto GetPresentedLessonMinimalDetail(int branchId, int userId, int presentedLessonId)
        {
            // "top 1" caps the result at one row, so QuerySingleOrDefault cannot throw on
            // duplicate role rows. A missing progress row yields Progress 0.
            var query = "\r\nselect top 1\r\n\tpl.ImageName ,\r\n\tpl.PresentedLessonTitle Title ,\r\n\tcoalesce(plp.Progress , 0) Progress\r\nfrom LMS.PresentedLesson pl\r\n\tjoin Membership.UserRole ur on ur.EntityId = pl.PresentedLessonId\r\n\tleft join LMS.PresentedLessonProgress plp on plp.PresentedLessonId = pl.PresentedLessonId and plp.UserId = ur.UserId\r\nwhere\r\n\tpl.BranchId = @BranchId\r\n\tand\r\n\tpl.PresentedLessonId = @PresentedLessonId\r\n\tand\r\n\tur.EntityType = @EntityType\r\n\tand\r\n\tur.UserId = @UserId";

            return GetConnection.QuerySingleOrDefault<GetPresentedLessonMinimalDetailDto>(query, new
            {
                @BranchId = branchId,
                @PresentedLessonId = presentedLessonId,
                @EntityType = (int)EntityTypeEnum.TakeCourse,
                @UserId = userId
            });
        }

        /// <summary>
        /// Searches the branch's active lessons by text and returns one page of 10. Results are the
        /// union of lessons open for enrolment and lessons the user already holds a TakeCourse-type
        /// role on.
        /// </summary>
        public List<SearchPresentedLessonDto> SearchPresentedLesson(SearchPresentedLessonRequest request)
        {
            // The first branch requires a lesson that has not ended and has at least one active
            // take course with free capacity. The second branch ignores end date and capacity but
            // requires the user's role. Both match the text against the title, teacher names, tags
            // or lesson code, and UNION removes a lesson found by both branches. Price is the
            // lowest active take-course price. A null SearchText turns every LIKE into NULL, so
            // nothing matches, while an empty string matches every lesson.
            var query = "select\r\n                   PresentedLessonId ,\r\n                   ImageName ,\r\n                   CategoryTitle ,\r\n                   Price ,\r\n                   PresentedLessonTitle ,\r\n                   TeacherName ,\r\n                   TagTitle ,\r\n                   TermTitle ,\r\n                   LessonCode ,\r\n                   LessonGroup ,\r\n                   Description ,\r\n                   CreateDateTime\r\n               from\r\n\t(\r\n\t\tselect\r\n\t\t\tpl.PresentedLessonId ,\r\n\t\t\tpl.ImageName ,\r\n\t\t\tdbo.GetPresentedLessonCategory(pl.PresentedLessonId) CategoryTitle ,\r\n\t\t\t(select min(tc.Price) from LMS.TakeCourse tc where tc.IsActive = 1 and tc.PresentedLessonId = pl.PresentedLessonId) Price ,\r\n\t\t\tpl.PresentedLessonTitle ,\r\n\t\t\tdbo.GetTeachersFullName(pl.PresentedLessonId , pl.BranchId , @LanguageId , 1) TeacherName ,\r\n\t\t\tdbo.GetPresentedLessonTags(pl.PresentedLessonId) TagTitle ,\r\n\t\t\tt.TermTitle ,\r\n\t\t\tl.LessonCode ,\r\n\t\t\tpl.LessonGroup ,\r\n\t\t\tpl.Description ,\r\n\t\t\tpl.CreateDateTime\r\n\t\tfrom LMS.PresentedLesson pl\r\n\t\t\tjoin LMS.Lesson l on l.LessonId = pl.LessonId\r\n\t\t\tjoin LMS.Term t on t.TermId = pl.TermId\r\n\t\twhere\r\n\t\t\tpl.BranchId = @BranchId\r\n\t\t\tand\r\n\t\t\tpl.IsActive = 1\r\n\t\t\tand\r\n\t\t\t(pl.EndDate is null or pl.EndDate >= GetDate())\r\n\t\t\tand\r\n\t\t\t(select count(*) from LMS.TakeCourse tc where tc.IsActive = 1 and tc.PresentedLessonId = pl.PresentedLessonId and \r\n            (tc.Capacity-(select count(*) from [Lms].[UserTakeCourse] UTC where UTC.TakeCourseId=tc.TakeCourseId))>0) > 0\r\n\t\t\tand\r\n\t\t\t(\r\n\t\t\t\tpl.PresentedLessonTitle like '%' + @SearchText + '%'\r\n\t\t\t\tor\r\n\t\t\t\tdbo.GetTeachersFullName(pl.PresentedLessonId , pl.BranchId , @LanguageId , 1) like '%' + @SearchText + '%'\r\n\t\t\t\tor\r\n\t\t\t\tdbo.GetPresentedLessonTags(pl.PresentedLessonId) like '%' + @SearchText + '%'\r\n\t\t\t\tor\r\n\t\t\t\tl.LessonCode like '%' + @SearchText + '%'\r\n\t\t\t)\r\n\t\tunion\r\n\t\tselect\r\n\t\t\tpl.PresentedLessonId ,\r\n\t\t\tpl.ImageName ,\r\n\t\t\tdbo.GetPresentedLessonCategory(pl.PresentedLessonId) CategoryTitle ,\r\n\t\t\t(select min(tc.Price) from LMS.TakeCourse tc where tc.IsActive = 1 and tc.PresentedLessonId = pl.PresentedLessonId) Price ,\r\n\t\t\tpl.PresentedLessonTitle ,\r\n\t\t\tdbo.GetTeachersFullName(pl.PresentedLessonId , pl.BranchId , @LanguageId , 1) TeacherName ,\r\n\t\t\tdbo.GetPresentedLessonTags(pl.PresentedLessonId) TagTitle ,\r\n\t\t\tt.TermTitle ,\r\n\t\t\tl.LessonCode ,\r\n\t\t\tpl.LessonGroup ,\r\n\t\t\tpl.Description ,\r\n\t\t\tpl.CreateDateTime\r\n\t\tfrom LMS.PresentedLesson pl\r\n\t\t\tjoin LMS.Lesson l on l.LessonId = pl.LessonId\r\n\t\t\tjoin LMS.Term t on t.TermId = pl.TermId\r\n\t\t\tjoin Membership.UserRole ur on ur.EntityId = pl.PresentedLessonId\r\n\t\twhere\r\n\t\t\tpl.BranchId = @BranchId\r\n\t\t\tand\r\n\t\t\tpl.IsActive = 1\r\n\t\t\tand\r\n\t\t\tur.EntityType = @EntityType\r\n\t\t\tand\r\n\t\t\tUserId = @UserId\r\n\t\t\tand\r\n\t\t\t(\r\n\t\t\t\tpl.PresentedLessonTitle like '%' + @SearchText + '%'\r\n\t\t\t\tor\r\n\t\t\t\tdbo.GetTeachersFullName(pl.PresentedLessonId , pl.BranchId , @LanguageId , 1) like '%' + @SearchText + '%'\r\n\t\t\t\tor\r\n\t\t\t\tdbo.GetPresentedLessonTags(pl.PresentedLessonId) like '%' + @SearchText + '%'\r\n\t\t\t\tor\r\n\t\t\t\tl.LessonCode like '%' + @SearchText + '%'\r\n\t\t\t)\r\n\t) ret";

            // Keeps the requested column only if it names a SearchPresentedLessonDto property;
            // otherwise the default sort is used.
            var sortColumn = string.IsNullOrWhiteSpace(request.ColumnName) ? null : GetSortableColumn<SearchPresentedLessonDto>(request.ColumnName);

            // A page number of zero or less is treated as 1. Without a valid column, the sort is
            // newest CreateDateTime first, with a null CreateDateTime counted as 9999-12-31. With
            // a valid column, the request's SortType applies. The PresentedLessonId secondary sort
            // breaks ties so pages do not overlap.
            query = Framework.Helper.Helper.Filter<SearchPresentedLessonDto>(new CollectionHelper
            {
                PageNumber = request.PageNumber <= 0 ? 1 : request.PageNumber,
                PageSize = 10,
                SecondarySort = new List<Sort>
                {
                    new Sort
                    {
                        ColumnName = "PresentedLessonId",
                        SortType = ESortType.Descending
                    }
                },
                Sort = new Sort
                {
                    ColumnName = sortColumn ?? "coalesce(CreateDateTime , '9999-12-31')",
                    SortType = sortColumn == null ? ESortType.Descending : request.SortType
                }
            }, query);

            // Filter returning an empty string makes the method return null instead of running a
            // query.
            if (query != string.Empty)
                return GetConnection.Query<SearchPresentedLessonDto>(query, new
                {
                    @BranchId = request.BranchId,
                    @LanguageId = request.LanguageId,
                    @UserId = request.UserId,
                    @EntityType = (int)EntityTypeEnum.TakeCourse,
                    @SearchText = request.SearchText
                }).ToList();

            return default;
        }
        /// <summary>
        /// Counts all of the user's rows in the GetCartableActivities relation for the branch,
        /// without the CollectionHelper filtering that GetCartableActivities applies. Note the
        /// argument order is userId first, then branchId.
        /// </summary>
        public int GetCartableActivityCount(int userId, int branchId)
        {
            using (SqlConnection conn = GetConnection)
            {

                string query = $"select Count(*) from  {nameof(GetCartableActivities)} activities where userid={userId} and BranchId={branchId} ";

                return conn.Query<int>(query).FirstOrDefault();
            };
        }
        /// <summary>
        /// Returns the declared name of T's public instance property that matches columnName,
        /// ignoring case and surrounding spaces, or null when none matches. Only such property
        /// names reach the sort text built from caller input. columnName must not be null, because
        /// Trim would throw; both callers check for null or blank first.
        /// </summary>
        private static string GetSortableColumn<T>(string columnName)
        {
            var name = columnName.Trim();
            return typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))?.Name;
        }

        /// <summary>
        /// Reads the first column of the first row from Sp_GetPresentedLessonScoreWeight as text.
        /// No row, null or empty text returns null. Otherwise the text is parsed as an integer, so
        /// "3" gives 3, and text such as "1.5" makes int.Parse throw FormatException.
        /// </summary>
        public int? GetPresentedLessonSatus(int presentedLessonId)
        {
            var parameters = new DynamicParameters();
            parameters.Add("@PresentedLessonId", presentedLessonId);

            string proc = $"[dbo].[Sp_GetPresentedLessonScoreWeight]";
            var result = GetConnection.Query<string>(proc, parameters, commandType: CommandType.StoredProcedure).FirstOrDefault();
            if (string.IsNullOrEmpty(result))
            {
                return null;
            }
            else
            {
                return int.Parse(result);
            }
        }
    }
}
