/*
 * Int-keyed generic repository contract for SectionDetailExam, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailExam;

public interface ISectionDetailExamRepository : IGenericRepository<Model.LearningPath.SectionDetailExam, int>
{
}
