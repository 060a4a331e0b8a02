/*
 * Multiple-choice option storage, relying only on generic int-keyed repository operations.
 */
using Data.Repository;
using Model.Exam;

namespace Data.Exam.MultipleChoice;

public class MultipleChoiceRepository : GenericRepository<Model.Exam.MultipleChoice,int>, IMultipleChoiceRepository
{
}
