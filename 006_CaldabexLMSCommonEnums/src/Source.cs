/*
 * Origin codes run from 101, 115 is unused, and ByApi takes 116.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum Source
    {
        /// <summary>
        /// The first thirteen values match UserRoleSource member for member, so casts between them
        /// keep their names.
        /// </summary>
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
        TakeCourse = 113,

        /// <summary>
        /// ساخته شده توسط پلتفرم پدپ
        /// </summary>
        Donap = 114,
        ByApi = 116
    }
}
