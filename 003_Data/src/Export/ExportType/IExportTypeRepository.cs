/*
 * Int-keyed generic repository contract for ExportType, with no members of its own.
 */
using Data.Repository;

namespace Data.Export.ExportType;

public interface IExportTypeRepository : IGenericRepository<Model.Export.ExportType, int>
{
}
