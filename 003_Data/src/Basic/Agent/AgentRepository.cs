/*
 * Generic int-keyed repository for agent records, with no extra members.
 */
using Data.Repository;
namespace Data.Basic.Agent;

public class AgentRepository:GenericRepository<Model.Basic.Agent,int>,IAgentRepository
{
}
