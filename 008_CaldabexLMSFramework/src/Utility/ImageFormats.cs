/*
 * Image formats stored in one byte, where each value is a distinct bit.
 */
namespace Caldabex.LMS.Framework.Utility
{
    public enum ImageFormats : byte
    {
        Jpeg = 1,
        Png = 2,
        Gif = 4,
    }
}
