/*
 * Int-keyed generic repository contract for Component, with no members of its own.
 */
using Data.Repository;

namespace Data.Gamification.Component;

public interface IComponentRepository : IGenericRepository<Model.Gamification.Component, int>
{
}
