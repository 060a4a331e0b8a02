/*
 * Int-keyed generic repository contract for OrderedChoice, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.OrderedChoice;

public interface IOrderedChoiceRepository : IGenericRepository<Model.Exam.OrderedChoice, int>
{
}
