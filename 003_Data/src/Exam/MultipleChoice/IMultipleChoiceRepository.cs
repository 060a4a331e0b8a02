/*
 * Int-keyed generic repository contract for MultipleChoice, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.MultipleChoice;

public interface IMultipleChoiceRepository : IGenericRepository<Model.Exam.MultipleChoice, int>
{
}
