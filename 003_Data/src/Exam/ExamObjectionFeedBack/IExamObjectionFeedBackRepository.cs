/*
 * Int-keyed generic repository contract for ExamObjectionFeedBack, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.ExamObjectionFeedBack;

public interface IExamObjectionFeedBackRepository : IGenericRepository<Model.Exam.ExamObjectionFeedBack, int>
{
}
