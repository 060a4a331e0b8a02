/*
 * Holds a user's numeric id, login name and two name fields as plain settable properties.
 */
namespace ARAS.Base.BaseDto
{
    public class CurrentUser
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
    }
}
