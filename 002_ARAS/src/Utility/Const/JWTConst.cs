/*
 * Holds string constants whose values repeat the property names of CurrentUser: UserId, UserName,
 * Name and Family.
 */
namespace ARAS.Utility.Const
{
    public static class JWTConst
    {
        /// <summary>
        /// اطلاعات مخزن در نامه
        /// </summary>
        public static class CunrentUserInfo
        {
            public const string UserId = "UserId";
            public const string UserName = "UserName";
            public const string Name = "Name";
            public const string Family = "Family";
            
        }
    }
}
