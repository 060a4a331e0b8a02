/*
 * Repository contract for int-keyed Definition models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Setting.Definition;

public interface IDefinitionRepository : IGenericRepository<Model.Setting.Definition, int>
{
}
