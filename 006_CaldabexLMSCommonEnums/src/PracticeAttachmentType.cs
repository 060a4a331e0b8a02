/*
 * Byte-backed kinds of attachment, where the default zero matches neither member.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum PracticeAttachmentType : byte
    {
        Descrption = 1,
        Answer = 2,
    }
}
