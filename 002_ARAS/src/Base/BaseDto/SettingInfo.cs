/*
 * Carries a single setting value, the JWT secret key string.
 */
namespace ARAS.Base.BaseDto
{
    public class SettingInfo
    {
        public string JwtSecretKey { get; set; }
    }
}
