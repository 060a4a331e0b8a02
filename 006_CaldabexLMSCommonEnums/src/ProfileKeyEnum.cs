 /*
  * Holds the profile key enum and a byte-backed enum of key types.
  */
 namespace Caldabex.LMS.Common.Enums
{
    public enum ProfileKey
    {
        // 1 - 9 => UserProfile           

        UserProfileImage = 1
 
    }
   
    public enum ProfileKeyType:byte
    {
        ContactInfo = 1,
        Personal =2
    }
}
