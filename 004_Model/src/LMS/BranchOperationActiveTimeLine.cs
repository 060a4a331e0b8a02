/*
 * Maps rows of the LMS table of the same name, each a StartDate to EndDate span for a
 * BranchOperationId. Both dates are non-nullable, so every row must carry both.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(BranchOperationActiveTimeLine), Schema = "LMS")]
public class BranchOperationActiveTimeLine : BaseModel
{
    public int BranchOperationActiveTimeLineId { get; set; }
    public int BranchOperationId { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
}
