/*
 * Int-keyed generic repository contract for Agent, with no members of its own.
 */
using Data.Repository;

namespace Data.Basic.Agent;

public interface IAgentRepository : IGenericRepository<Model.Basic.Agent, int>
{
}
