/*
 * Int-keyed generic repository contract for AutoExam, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.AutoExam;

public interface IAutoExamRepository : IGenericRepository<Model.Exam.AutoExam, int>
{
}
