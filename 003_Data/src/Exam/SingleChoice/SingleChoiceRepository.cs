/*
 * Single-choice option storage, relying only on generic int-keyed repository operations.
 */
using Data.Repository;
using Model.Exam;

namespace Data.Exam.SingleChoice;

public class SingleChoiceRepository : GenericRepository<Model.Exam.SingleChoice,int>, ISingleChoiceRepository
{
}
