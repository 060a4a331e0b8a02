/*
 * Int-keyed generic repository contract for DifficultyDegree, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.DifficultyDegree;

public interface IDifficultyDegreeRepository : IGenericRepository<Model.Exam.DifficultyDegree, int>
{
}
