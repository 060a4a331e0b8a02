/*
 * Byte-backed kinds of project attachment, numbered from 1, so zero matches none.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum ProjectAttachmentType : byte
    {
        Descrption = 1,
        Answer = 2,
    }
}
