/*
 * Int-keyed generic repository contract for ExcelUser, with no members of its own.
 */
using Data.Repository;

namespace Data.Membership.ExcelUser;

public interface IExcelUserRepository : IGenericRepository<Model.Membership.ExcelUser, int>
{
}
