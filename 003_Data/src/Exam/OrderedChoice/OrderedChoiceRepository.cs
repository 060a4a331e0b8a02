/*
 * Ordered-choice storage, relying only on generic int-keyed repository operations.
 */
using Data.Repository;
using Model.Exam;

namespace Data.Exam.OrderedChoice;

public class OrderedChoiceRepository : GenericRepository<Model.Exam.OrderedChoice,int>, IOrderedChoiceRepository
{
}
