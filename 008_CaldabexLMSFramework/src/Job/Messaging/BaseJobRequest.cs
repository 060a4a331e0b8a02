/*
 * Base payload for queued jobs. Every job carries a branch id and a JobType, and CreateDateTime
 * defaults to the local time at construction.
 */
using System;
using Caldabex.LMS.Common.Enums;

namespace Caldabex.LMS.Framework.Job.Messaging
{
    public class BaseJobRequest
    {
        public BaseJobRequest(int BranchId, JobType JobType)
        {
            this.BranchId = BranchId;
            this.JobType = JobType;
        }
        public int BranchId { get; set; }
        public JobType JobType { get; set; }
        public DateTime CreateDateTime { get; set; } = DateTime.Now;
    }
}
