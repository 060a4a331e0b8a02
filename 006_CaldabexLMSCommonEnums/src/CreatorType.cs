/*
 * Origin codes stored as short, running without gaps from 101 to 115. The default value 0
 * therefore matches no member.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum CreatorType : short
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
        Hamava = 110,
        Parso = 111,
        MyTehran = 112,
        TakeCourse= 113,
        Donap=114,
        MyGovernment=115,
    }
}
