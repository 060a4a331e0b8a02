/*
 * Finds the certificates a user has earned in a branch, either as a sortable list or as a count.
 * Both methods share the same eligibility SQL. A certificate qualifies when it is visible to
 * students and its term is in the branch. The user's lowest score and unit-weighted average score
 * over the certificate's linked presented lessons must meet its minimums. The number of linked
 * lessons must also equal the number of the user's student-role rows on those lessons. The list
 * method adds default sorting and passes the SQL through Helper.Filter; the count runs it
 * directly.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Data.Certificate.Certificate.Dto;
using Data.Repository;
using Framework.Helper;
using Model.Certificate;

namespace Data.Certificate.Certificate;

public class CertificateRepository : GenericRepository<Model.Certificate.Certificate, int>, ICertificateRepository
{
    #region ... methods ...

    /// <summary>
    /// collectionHelper must not be null, because its Sort property is read directly.
    /// </summary>
    public List<CertificateDto> FetchCertificateList(int branchId, int userId, CollectionHelper collectionHelper)
    {
        // Each lesson's score is FinalScore, otherwise Score, otherwise 0 when the user has no
        // score row. For example, scores of 16 and 12 on lessons of 2 and 1 units give an average
        // of (16*2 + 12*1) / 3. If the unit counts sum to zero, NULLIF yields null and the average
        // becomes 0. Null minimums on the certificate count as 0.
        var query = $@"select c.CertificateId , Title , t.TermTitle , t.TermCode , c.CreateDateTime
                            from Certificate.Certificate c join LMS.Term t on t.TermId = c.TermId
	join(select plc.CertificateId ,  min(coalesce(coalesce(FinalScore , Score),0)) minScore ,coalesce(sum(coalesce(coalesce(FinalScore , Score),0)*l.UnitCount)/NULLIF(SUM(l.UnitCount),0),0) avgScore
		 ,count (plc.PresentedLessonId) presentedLessonCount

			from  Certificate.PresentedLessonCertificate plc 
				join LMS.PresentedLesson p on plc.PresentedLessonId = p.PresentedLessonId
				join LMS.Lesson l on p.LessonId = l.LessonId
				left join LMS.PresentedLessonScore pls on pls.PresentedLessonId = plc.PresentedLessonId and pls.UserId = @UserId
			group by  plc.CertificateId 
	) uuu on uuu.CertificateId = c.CertificateId and uuu.minScore >=coalesce(c.MinimumPresentedLessonScore,0) and uuu.avgScore >=coalesce( c.MinimumAverage,0)
where c.IsAbledToViewForStudent = 1 and t.BranchId =@BranchId
and presentedLessonCount=(select count (ur.EntityId)	from Membership.UserRole ur
				join Membership.Role r on r.RoleId = ur.RoleId where ur.EntityType = {(int)Framework.Enums.EUserRoleEntityType.PresentedLesson} and r.IsStudent = 1 and ur.UserId =@UserId and ur.EntityId in(select plc.PresentedLessonId from  Certificate.PresentedLessonCertificate plc where plc.CertificateId=uuu.CertificateId)	)	
				";

        #region ...sort ...
        // With no sort column given, the newest certificates come first. A null CreateDateTime
        // maps to 9999-12-31, so such rows come first in descending order.
        if (collectionHelper.Sort == null || string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
            collectionHelper.Sort = new Framework.Helper.Sort
            {
                ColumnName = "coalesce(CreateDateTime , '9999-12-31')",
                SortType = Framework.Enums.ESortType.Descending
            };
        // Replaces any secondary sort set by the caller with CertificateId descending, used as the
        // tie-break.
        collectionHelper.SecondarySort = new List<Sort>
        {
            new Sort {ColumnName = "CertificateId", SortType = Framework.Enums.ESortType.Descending},
        };
        #endregion
        query = Helper.Filter<CertificateDto>(collectionHelper, query);
        // An empty string from Helper.Filter gives null without running a query.
        return query == string.Empty
            ? null
            : GetConnection.Query<CertificateDto>(query, new { BranchId = branchId, UserId = userId }).ToList();
    }

    /// <summary>
    /// Counts the certificates that pass the same eligibility SQL as FetchCertificateList, without
    /// any Helper.Filter step. FirstOrDefault yields 0 if no row comes back.
    /// </summary>
    public int GetCertificateCout(int branchId, int userId)
    {
        var query = $@"select Count(*) from Certificate.Certificate c join LMS.Term t on t.TermId = c.TermId
	join(select plc.CertificateId ,  min(coalesce(coalesce(FinalScore , Score),0)) minScore ,coalesce(sum(coalesce(coalesce(FinalScore , Score),0)*l.UnitCount)/NULLIF(SUM(l.UnitCount),0),0) avgScore
		 ,count (plc.PresentedLessonId) presentedLessonCount

			from  Certificate.PresentedLessonCertificate plc 
				join LMS.PresentedLesson p on plc.PresentedLessonId = p.PresentedLessonId
				join LMS.Lesson l on p.LessonId = l.LessonId
				left join LMS.PresentedLessonScore pls on pls.PresentedLessonId = plc.PresentedLessonId and pls.UserId = @UserId
			group by  plc.CertificateId 
	) uuu on uuu.CertificateId = c.CertificateId and uuu.minScore >=coalesce(c.MinimumPresentedLessonScore,0) and uuu.avgScore >=coalesce( c.MinimumAverage,0)
where c.IsAbledToViewForStudent = 1 and t.BranchId =@BranchId
and presentedLessonCount=(select count (ur.EntityId)	from Membership.UserRole ur
				join Membership.Role r on r.RoleId = ur.RoleId where ur.EntityType = {(int)Framework.Enums.EUserRoleEntityType.PresentedLesson} and r.IsStudent = 1 and ur.UserId =@UserId and ur.EntityId in(select plc.PresentedLessonId from  Certificate.PresentedLessonCertificate plc where plc.CertificateId=uuu.CertificateId)	)";
        return query == string.Empty
            ? 0
            : GetConnection.Query<int>(query, new { BranchId = branchId, UserId = userId }).FirstOrDefault();
    }

    #endregion
}
