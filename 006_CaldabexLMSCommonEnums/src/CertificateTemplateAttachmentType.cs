/*
 * Distinguishes digital (1) from printable (2) certificate template attachments.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum CertificateTemplateAttachmentType : int
    {
        DigitalTemplate = 1,
        PrintableTemplate = 2,
    }
}
