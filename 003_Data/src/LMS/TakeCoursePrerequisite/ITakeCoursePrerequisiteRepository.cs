/*
 * Take course prerequisite repository contract adding a list of a take course's prerequisites and
 * a per-user prerequisite check.
 */
using Data.LMS.TakeCoursePrerequisite.Dto;
using Data.Repository;

namespace Data.LMS.TakeCoursePrerequisite;

public interface ITakeCoursePrerequisiteRepository : IGenericRepository<Model.LMS.TakeCoursePrerequisite , int >
{
    IEnumerable<GetPrerequisiteByTakeCourseIdDto> GetPrerequisiteByTakeCourseId(int takeCourseId);
    bool HasPrerequisite(int takeCourseId, int userId);
}
