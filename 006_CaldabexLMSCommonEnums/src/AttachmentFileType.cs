/*
 * Attachment file kinds, each value a distinct power of two.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum AttachmentFileType : int
    {
        Video = 1,
        Audio = 2,
        Presentation = 4,
        Flash = 8,
        Pdf = 16,
    }
}
