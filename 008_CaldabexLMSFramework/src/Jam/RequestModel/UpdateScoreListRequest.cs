/*
 * Request model carrying a class code, the passing score, and one score entry per employee. The
 * constructor starts the list empty, so callers can add items without a null check.
 */
using System.Collections.Generic;

namespace Caldabex.LMS.Framework.Jam.RequestModel
{
    public class UpdateScoreListRequest : JamBaseRequest
    {
        public UpdateScoreListRequest()
        {
            EmployeeScoreList = new List<EmployeeScoreItem>();
        }
        public string ClassCode { get; set; }
        public float PassedScore { get; set; }
        public List<EmployeeScoreItem> EmployeeScoreList { get; set; }
    }

    public class EmployeeScoreItem
    {
        public string EmployeeNo { get; set; }
        public int? ScoreResultId { get; set; }
        public float? Score { get; set; }
    }
}
