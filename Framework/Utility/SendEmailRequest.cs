namespace Framework.Utility;

/// <summary>
/// One e-mail to <see cref="UserEmail"/> and the branch's SMTP server to send it through.
/// </summary>
public class SendEmailRequest
{
    public string UserEmail { get; set; }
    public string EmailSubject { get; set; }
    /// <summary>
    /// HTML body.
    /// </summary>
    public string EmailBody { get; set; }
    public string SmtpFrom { get; set; }
    public string SmtpSenderName { get; set; }
    public string SmtpHost { get; set; }
    public int SmtpPort { get; set; }
    public string SmtpUsername { get; set; }
    public string SmtpPassword { get; set; }
}
