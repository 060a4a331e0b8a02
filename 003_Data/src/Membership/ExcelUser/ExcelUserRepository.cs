/*
 * Repository for ExcelUser rows, relying entirely on the generic base.
 */
using Data.Repository;

namespace Data.Membership.ExcelUser;

#region Implementations

public class ExcelUserRepository : GenericRepository<Model.Membership.ExcelUser, int>, IExcelUserRepository
{

}
#endregion
