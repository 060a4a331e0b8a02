using Data.LMS.Term.Dto;

namespace Service.LMS.Term.Response;

public class GetUserTermWorkBookResponse : ListResponse<UserTermWorkBookDto>
{
    public int TermId { get; set; }
    public string TermTitle { get; set; }
    public string TermCode { get; set; }
    public double TotalUnitCount { get; set; }
    /// <summary>
    /// The average of the scored lessons (the final score, else the score) weighted by their units; null when none
    /// is scored.
    /// </summary>
    public double? Average { get; set; }
}
