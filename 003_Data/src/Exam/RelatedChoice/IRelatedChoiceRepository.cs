/*
 * Int-keyed generic repository contract for RelatedChoice, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.RelatedChoice;

public interface IRelatedChoiceRepository : IGenericRepository<Model.Exam.RelatedChoice, int>
{
}
