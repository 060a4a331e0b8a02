/*
 * Looks up a branch id for a URL, matching any branch whose non-empty symbol occurs inside the
 * URL, both compared in lower case.
 */
using Data.Repository;
using Dapper;
using Model.LMS;

namespace Data.LMS.Branch
{
    public class BranchRepository : GenericRepository<Model.LMS.Branch, int>, IBranchRepository
    {
        public int? GetchBranchIdByUrl(string Url)
        {
            string sqlCommand;

            sqlCommand = "select top(1) branchid from [lms].[branch] where Symbol is not null and  Symbol !='' and @Url like '%' + Lower(Symbol) + '%' ";
            // The URL is trimmed and lowercased first; with no matching branch, FirstOrDefault
            // returns null.
            return GetConnection.Query<int?>(sqlCommand, new { Url = Url.Trim().ToLower() }).FirstOrDefault();
        }
    }
}
