/*
 * Response to a score list update. It adds to the shared Result a per-employee list of success
 * flags and messages, keyed by EmployeeNo.
 */
using System.Collections.Generic;

namespace Caldabex.LMS.Framework.Jam.ResponseModel
{
    public class UpdateScoreListResponse: JamBaseResponse
    {
        public List<EmployeeScoreResultItem> EmployeeScoreResultList { get; set; }
    }
    public class EmployeeScoreResultItem {
        public string EmployeeNo { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
