/*
 * Builds one HTML message from the request and sends it through the SMTP host and port the request
 * names.
 */
using System.Net;
using System.Net.Mail;

namespace Framework.Utility;

public static class EmailHelper
{
    /// <summary>
    /// Sends an HTML e-mail through the request's SMTP server.
    /// </summary>
    public static async Task SendEmail(SendEmailRequest request)
    {
        using var message = new MailMessage(new MailAddress(request.SmtpFrom, request.SmtpSenderName), new MailAddress(request.UserEmail))
        {
            Subject = request.EmailSubject,
            Body = request.EmailBody,
            IsBodyHtml = true
        };
        // Credentials are set only when a user name is given; otherwise they are null and the
        // client sends without logging in.
        using var client = new SmtpClient(request.SmtpHost, request.SmtpPort)
        {
            Credentials = string.IsNullOrEmpty(request.SmtpUsername) ? null : new NetworkCredential(request.SmtpUsername, request.SmtpPassword)
        };
        await client.SendMailAsync(message);
    }
}
