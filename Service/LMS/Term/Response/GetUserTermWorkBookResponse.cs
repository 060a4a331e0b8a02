using Data.LMS.Term.Dto;
using Framework.Base;

namespace Service.LMS.Term.Response;

public class GetUserTermWorkBookResponse : BaseResponse
{
    public int TermId { get; set; }
    public string TermTitle { get; set; }
    public string TermCode { get; set; }
    public List<UserTermWorkBookDto> Items { get; set; }
    public double TotalUnitCount { get; set; }
    /// <summary>
    /// The average of the scored lessons (the final score, else the score) weighted by their units; null when none
    /// is scored.
    /// </summary>
    public double? Average { get; set; }
}
