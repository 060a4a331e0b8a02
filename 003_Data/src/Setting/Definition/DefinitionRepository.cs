/*
 * Data access for Definition rows through the inherited generic CRUD operations.
 */
using Data.Repository;
using Model.Setting;

namespace Data.Setting.Definition;

public class DefinitionRepository : GenericRepository<Model.Setting.Definition, int>, IDefinitionRepository
{
}
