/*
 * Member values are codes 1 to 4, not the byte counts.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum SizeType
    {
        Byte = 1,       //8 bit
        Kilobyte = 2,  // 1024 Byte
        MegaByte = 3,  // 1048576 Byte
        GigaByte = 4   //1073741824 Byte
    }
}
