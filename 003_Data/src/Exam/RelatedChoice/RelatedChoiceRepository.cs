/*
 * Related-choice storage, relying only on generic int-keyed repository operations.
 */
using Data.Repository;
using Model.Exam;

namespace Data.Exam.RelatedChoice;

public class RelatedChoiceRepository : GenericRepository<Model.Exam.RelatedChoice,int>, IRelatedChoiceRepository
{
}
