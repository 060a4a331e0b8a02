/*
 * Same codes and names as Source for 101 to 113, without Donap or ByApi.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum UserRoleSource
    {
        ByExelFileCreator = 101,
        ByAdminCreator = 102,
        ByStudentRegister = 103,
        ActiveDirectory = 104,
        ImportedFromLMS = 105,
        Veldania = 106,
        Golestan = 107,
        Nad = 108,
        Saba = 109,
        Hamava=110,
        Parso=111,
        MyTehran=112,
        TakeCourse=113
    }
}
