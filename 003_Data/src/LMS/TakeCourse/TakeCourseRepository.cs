/*
 * Reads course-offering data with Dapper. GetTakeCourseInfo and GetTakeCourseFactor both fill a
 * GetTakeCourseInfoDto in two stages: a main query returns one lesson row, then two follow-up
 * queries keyed by that row's PresentedLessonId attach tag titles and category title/url pairs.
 * The info variant adds per-type activity counts and a branch filter, and the factor variant adds
 * lesson code, group and the take-course price. GetPresentedLessonTakeCourses lists a lesson's
 * offerings that are open for enrolment.
 */
using Data.LMS.TakeCourse.Dto;
using Data.Repository;
using Model.LMS;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;

namespace Data.LMS.TakeCourse
{
    public class TakeCourseRepository : GenericRepository<Model.LMS.TakeCourse, int>, ITakeCourseRepository
    {
        /// <summary>
        /// Returns null when no lesson matches both the id and the branch, or when the lesson has
        /// no term or department row, because the main query uses inner joins. Price, LessonCode
        /// and LessonGroup are not selected here and keep their defaults.
        /// </summary>
        public GetTakeCourseInfoDto GetTakeCourseInfo(int presentedLessonId, int branchId)
        {
            // Each correlated subquery counts the rows of one activity table whose SectionDetailId
            // belongs to a section detail of this lesson; the WHERE on SD.SectionDetailId drops
            // unmatched rows, so the left joins act as inner joins. A lesson in two departments
            // yields two rows, and with no ORDER BY, which one is taken is not fixed. CitraCount
            // is counted from the Bralenex session table.
            string sql = @"SELECT 
    PL.PresentedLessonId,
    PL.PresentedLessonTitle,
    PL.ImageName as PresentedLessonImage,
    PL.Description as PresentedLessonDescription,
    T.TermTitle ,
    D.Title as DepartmentTtile,

    (select count(*) from [LearningPath].[SectionDetailExam] SDE 
      left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
    where  SDE.SectionDetailId =SD.SectionDetailId) as  ExamCount,
    
    (select count(*) from [LearningPath].[SectionDetailMeeting] SDM
      left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
      where  SDM.SectionDetailId =SD.SectionDetailId) as  VirtualClassCount,
    
    (select count(*) from [LearningPath].[SectionDetailPractice] SDP
     left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
    where  SDP.SectionDetailId =SD.SectionDetailId) as  PracticeCount,
        
        (select count(*) from [LearningPath].[SectionDetailProject] SDP
     left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
    where  SDP.SectionDetailId =SD.SectionDetailId) as ProjectCount,
        
        
    (select count(*) from [LearningPath].[SectionDetailSurvey] SDS
     left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
    where  SDS.SectionDetailId =SD.SectionDetailId) as  SurveyCount,
    
    (select count(*) from [LearningPath].[SectionDetailTopic] SDT 
     left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
      where  SDT.SectionDetailId =SD.SectionDetailId) as  TopicCount,
    
    (select count(*) from [SkyRoom].[SectionDetailSkyroomSession] SDSS
     left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
    where  SDSS.SectionDetailId =SD.SectionDetailId) as  SkyRoomCount,
    
        (select count(*) from [LearningPath].[SectionDetailAttachmentFile] SDA
     left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
      where  SDA.SectionDetailId =SD.SectionDetailId) as  AttachmentFileCount,
          
        (select count(*) from [LearningPath].[SectionDetailScorm] SDS
     left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
      where  SDS.SectionDetailId =SD.SectionDetailId) as  ScormCount, 
          
      (select count(*) from Attachment.Content C
     left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
      where  C.SectionDetailId =SD.SectionDetailId) as  ContentCount,
    
     (select count(*) from H5P.H5P H
     left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
      where  H.SectionDetailId =SD.SectionDetailId) as  H5PCount  , 
      
     (select count(*) from [Bralenex].[SectionDetailBralenexSession] SDCS
     left join [LearningPath].[Section] S on S.PresentedLessonId=PL.PresentedLessonId
      left join [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
    where  SDCS.SectionDetailId =SD.SectionDetailId) as  CitraCount
          
  FROM [LMS].[PresentedLesson] PL
  inner join [LMS].[Term] T on T.TermId=PL.TermId
  inner join [Department].[PresentedLessonDepartment] PD on PD.PresentedLessonId=PL.PresentedLessonId
  inner join [Department].[Department] D on D.DepartmentId=PD.DepartmentId
  where PL.PresentedLessonId=@PresentedLessonId and Pl.BranchId=@BranchId";
            // All three queries share this connection, which is disposed at the end of the block,
            // so the follow-up lookups must stay inside it.
            using (var Connection = GetConnection)
            {
                var result = Connection.QueryFirstOrDefault<GetTakeCourseInfoDto>(sql, new { PresentedLessonId = presentedLessonId, BranchId = branchId });

                // Stops before the tag and category lookups, which need the id of the row found.
                if (result == null)
                {
                    return null;
                }

                // The anonymous object's property name supplies @PresentedLessonId. The lesson
                // filter sits in the inner join's condition, where it acts like a WHERE clause.
                result.TagItems = Connection.Query<string>(@"select T.Title
        from [LMS].[PresentedLessonTag]  PLT
            inner join [LMS].[Tag]  T on T.TagId=PLT.TagId and PLT.PresentedLessonId=@PresentedLessonId", new { result.PresentedLessonId }).ToList();

                // Has the same shape as the tag lookup and maps the Title and Url columns onto
                // GetTakeCourseInfoCategoryDto by name.
                result.CategoryItems = Connection.Query<GetTakeCourseInfoCategoryDto>(@"select C.Title,C.Url
                  from [LMS].[PresentedLessonCategory]  PLC
                  inner join [LMS].[Category] C on C.CategoryId=PLC.CategoryId and PLC.PresentedLessonId=@PresentedLessonId", new { result.PresentedLessonId }).ToList();

                return result;
            }
        }
        /// <summary>
        /// Finds the lesson through its TakeCourse row and returns null if that row, its lesson,
        /// the Lesson record, term or department is missing. The activity counts are not selected
        /// and stay 0, and Price comes from the TakeCourse row.
        /// </summary>
        public GetTakeCourseInfoDto GetTakeCourseFactor(int takeCourseId)
        {
            string sql = @"SELECT 
                PL.PresentedLessonId,
                PL.PresentedLessonTitle,
                PL.ImageName as PresentedLessonImage,
                PL.Description as PresentedLessonDescription,
                T.TermTitle ,
                D.Title as DepartmentTtile,
                L.LessonCode,
                PL.LessonGroup,TC.Price
              FROM [LMS].[PresentedLesson] PL
              inner join [LMS].[Term] T on T.TermId=PL.TermId
              inner join [Department].[PresentedLessonDepartment] PD on PD.PresentedLessonId=PL.PresentedLessonId
              inner join [Department].[Department] D on D.DepartmentId=PD.DepartmentId
              inner join [LMS].[Lesson] L on PL.LessonId=L.LessonId  
              inner join   [LMS].[TakeCourse] TC on PL.PresentedLessonId=TC.PresentedLessonId
              where TC.TakeCourseId=@TakeCourseId";

            // GetConnection is read separately for this query and for each follow-up query instead
            // of being held in a using block.
            var result = GetConnection.QueryFirstOrDefault<GetTakeCourseInfoDto>(sql, new { TakeCourseId = takeCourseId });

            if (result == null)
            {
                return null;
            }

            // The tag and category lookups repeat those of GetTakeCourseInfo, keyed by the lesson
            // found above.
            result.TagItems = GetConnection.Query<string>(@"select T.Title
        from [LMS].[PresentedLessonTag]  PLT
            inner join [LMS].[Tag]  T on T.TagId=PLT.TagId and PLT.PresentedLessonId=@PresentedLessonId", new { result.PresentedLessonId }).ToList();

            result.CategoryItems = GetConnection.Query<GetTakeCourseInfoCategoryDto>(@"select C.Title,C.Url
                  from [LMS].[PresentedLessonCategory]  PLC
                  inner join [LMS].[Category] C on C.CategoryId=PLC.CategoryId and PLC.PresentedLessonId=@PresentedLessonId", new { result.PresentedLessonId }).ToList();

            return result;

        }

        /// <summary>
        /// Returns the lesson's active offerings whose date window contains the current server time
        /// and that still have free seats; a null StartDate or EndDate leaves that side of the
        /// window open.
        /// </summary>
        public List<TakeCourseDto> GetPresentedLessonTakeCourses(int presentedLessonId)
        {
            // The seat check compares the UserTakeCourse row count with Capacity: with Capacity
            // 30, an offering with 29 enrolments is listed and one with 30 is not. A NULL Capacity
            // makes the comparison unknown, so that offering is left out. Both date bounds are
            // strict, so a StartDate equal to GETDATE() is excluded.
            string q = @"select t.TakeCourseId,t.Title,t.Price from lms.TakeCourse t WHERE PresentedLessonId = @PresentedLessonId AND IsActive = 1 AND (StartDate IS NULL OR
                         StartDate < GETDATE()) AND (EndDate IS NULL OR
                         EndDate > GETDATE()) and (select COUNT(*)
						 from lms.UserTakeCourse ut where ut.TakeCourseId=t.TakeCourseId)<t.Capacity";

            return GetConnection.Query<TakeCourseDto>(q, new { PresentedLessonId = presentedLessonId }).ToList();

        }
    }
}
