namespace Service.Certificate.Certificate.Response;

public class GetCertificateResponse : ListResponse<CertificateLessonItem>
{
    public Model.Certificate.Certificate Certificate { get; set; }
    public string TermTitle { get; set; }
    public string TermCode { get; set; }
    public string DigitalImage { get; set; }
    public string PrintableImage { get; set; }
    /// <summary>
    /// The user's unit-weighted average (GetUserCertificate).
    /// </summary>
    public double? Average { get; set; }
    /// <summary>
    /// When the certificate was issued to the user (GetUserCertificate); null when it has not been.
    /// </summary>
    public DateTime? IssueDateTime { get; set; }
}

/// <summary>
/// A presented lesson the certificate covers; Score is the user's final score, else score (GetUserCertificate).
/// </summary>
public class CertificateLessonItem
{
    public int PresentedLessonId { get; set; }
    public string PresentedLessonTitle { get; set; }
    public double? UnitCount { get; set; }
    public float? Score { get; set; }
}
