/*
 * Int-keyed generic repository contract for LanguageBranch, with no members of its own.
 */
using Data.Repository;

namespace Data.Language.LanguageBranch;

public interface ILanguageBranchRepository : IGenericRepository<Model.Language.LanguageBranch, int>
{
}
