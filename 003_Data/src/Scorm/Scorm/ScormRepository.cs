/*
 * Reads SCORM packages together with their place in the learning path. A package links through
 * SectionDetailScorm to a SectionDetail and from there to its Section. One query finds the
 * presented lesson for a package. Two more queries build a detail DTO, looked up either by package
 * id or by section detail id. All joins are inner joins, so each method returns null when they
 * find no matching row.
 */
using Data.Repository;
using Data.Scorm.Scorm.DTo;
using Dapper;
using Framework.Enums;
using Model.Scorm;

namespace Data.Scorm.Scorm;

public class ScormRepository : GenericRepository<Model.Scorm.Scorm, int>, IScormRepository
{
    public int? FindScormPresentedLessonId(int scormId)
    {
        var query = @"SELECT S.PresentedLessonId
             FROM [LearningPath].[Section] S
             inner join  [LearningPath].[SectionDetail] SD on SD.SectionId=S.SectionId
             inner join  [LearningPath].[SectionDetailScorm] CDS on CDS.SectionDetailId=SD.SectionDetailId and  CDS.ScormId=@ScormId";
        // Reading as a nullable int means a package with no section comes back as null.
        return GetConnection.QueryFirstOrDefault<int?>(query, new {ScormId= scormId});
    }

    public GetScormDetailDto GetScorm(int scormId, int userId)
    {
        // IsCompleted is 1 when at least one activity status row for this user and package holds
        // the Completed value, otherwise 0. That value is cast to byte and written into the SQL
        // text as a number.
        var query = $@"SELECT  SC.ScormTitle,SC.FileName,S.PresentedLessonId,SC.StartDate,SC.EndDate,S.PresentedLessonId,SD.IsActive,SD.SectionDetailId,
                             CASE WHEN (SELECT count(*)  FROM [Scorm].[ScormActivityStatus] SAS WHERE UserId=@userId and SAS.ScormId=SC.ScormId and SAS.Status={((byte) EActivityStatus.Completed)})>0 THEN  1 ELSE 0 END AS IsCompleted
                                       FROM [Scorm].[Scorm] SC
          			 inner join  [LearningPath].[SectionDetailScorm] SDS on SDS.ScormId =SC.ScormId 
                                       inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDS.SectionDetailId
                                       inner join  [LearningPath].[Section] S on S.SectionId=SD.SectionId
                                       where SC.ScormId=@ScormId";


        var scormDetailDto= GetConnection.QueryFirstOrDefault<GetScormDetailDto>(query,new {ScormId= scormId,UserId=userId});
        if (scormDetailDto == null)
            return null;

        return scormDetailDto;
    }

    public GetScormDetailDto GetScormFromContentRepository(int sectionDetailId, int userId)
    {

        // IsSample is aliased to IsFree so it fills that DTO property; this lookup computes no
        // completion flag.
        var query = @"SELECT  SC.ScormTitle,SC.FileName,SC.IsPublic,S.PresentedLessonId,SC.StartDate,SC.EndDate,S.PresentedLessonId,SD.IsActive,SD.SectionDetailId,SD.IsSample IsFree
                                       FROM [Scorm].[Scorm] SC
          			 inner join  [LearningPath].[SectionDetailScorm] SDS on SDS.ScormId =SC.ScormId 
                                       inner join  [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDS.SectionDetailId
                                       inner join  [LearningPath].[Section] S on S.SectionId=SD.SectionId
                                       where SD.SectionDetailId=@SectionDetailId ";


        var scormDetailDto = GetConnection.QueryFirstOrDefault<GetScormDetailDto>(query, new { SectionDetailId = sectionDetailId, UserId = userId });
        return scormDetailDto;


    }
}
