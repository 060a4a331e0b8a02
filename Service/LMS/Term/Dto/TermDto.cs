namespace Service.LMS.Term.Dto;

/// <summary>
/// A term as listed: TermTitle in the request's language, and both titles for editing.
/// </summary>
public class TermDto
{
    public int TermId { get; set; }
    public string TermTitle { get; set; }
    public string PersianTermTitle { get; set; }
    public string EnglishTermTitle { get; set; }
    public string TermCode { get; set; }
    public string TermDescription { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
}
