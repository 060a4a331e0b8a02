/*
 * Job payload for sending email. SendEmailRequest wraps a SendEmailModel that holds the recipient
 * address list, subject and body. The constructors store their arguments unchanged, so a null list
 * stays null.
 */
using System.Collections.Generic;
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Framework.Job.Messaging;

namespace Caldabex.LMS.Framework.Job.Messaging
{
    public class SendEmailRequest : BaseJobRequest
    {
        public SendEmailRequest(int BranchId, JobType JobType , SendEmailModel model) : base(BranchId, JobType)
        {
            Model = model;
        }
        public SendEmailModel Model { get; set; }
    }

    public class SendEmailModel
    {
        public SendEmailModel(List<string> emails ,string subject , string body)
        {
            Emails = emails;
            Subject = subject;
            Body = body;

        }

        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> Emails { get; set; }
    }
}
