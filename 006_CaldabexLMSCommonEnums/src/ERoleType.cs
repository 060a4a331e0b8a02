/*
 * Role kind stored as short; TemplateRole, value 1, is its only member.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum ERoleType : short
    {
        TemplateRole = 1,
    }
}
