/*
 * Int-keyed generic repository contract for SingleChoice, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.SingleChoice;

public interface ISingleChoiceRepository : IGenericRepository<Model.Exam.SingleChoice, int>
{
}
