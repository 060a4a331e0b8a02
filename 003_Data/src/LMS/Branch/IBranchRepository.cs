/*
 * Branch repository contract adding a URL lookup that returns a nullable branch id.
 */
using Data.Repository;

namespace Data.LMS.Branch;

public interface IBranchRepository : IGenericRepository<Model.LMS.Branch , int>
{ 
    int? GetchBranchIdByUrl(string Url);
}
