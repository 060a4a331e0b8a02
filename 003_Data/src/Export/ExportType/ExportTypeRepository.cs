/*
 * Exposes export types through the generic integer-keyed repository and adds no queries of its
 * own.
 */
using Data.Repository;
using Microsoft.Extensions.DependencyInjection;
using Model.Export;

namespace Data.Export.ExportType;

public class ExportTypeRepository : GenericRepository<Model.Export.ExportType, int>, IExportTypeRepository
{

}
