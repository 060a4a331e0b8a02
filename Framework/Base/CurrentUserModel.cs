namespace Framework.Base;

/// <summary>
/// The signed-in user, as the JWT token carries it.
/// </summary>
public class CurrentUserModel
{
    public int UserId { get; set; }
    public string UserName { get; set; }
    public string Name { get; set; }
    public string Family { get; set; }
}
