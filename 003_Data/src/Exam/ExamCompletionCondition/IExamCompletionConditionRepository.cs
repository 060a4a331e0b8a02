/*
 * Int-keyed generic repository contract for ExamCompletionCondition, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.ExamCompletionCondition;

public interface IExamCompletionConditionRepository : IGenericRepository<Model.Exam.ExamCompletionCondition, int>
{
}
