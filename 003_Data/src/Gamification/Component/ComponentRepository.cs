/*
 * Repository for gamification components, using only the generic base operations.
 */
using Data.Repository;
using Model.Gamification;

namespace Data.Gamification.Component
{
    public class ComponentRepository : GenericRepository<Model.Gamification.Component, int>, IComponentRepository
    {
    }
}
