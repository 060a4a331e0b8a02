/*
 * Int-keyed generic repository contract for Faq, with no members of its own.
 */
using Data.Repository;

namespace Data.Faq;

public interface IFaqRepository : IGenericRepository<Model.Faq.Faq, int>
{
}
