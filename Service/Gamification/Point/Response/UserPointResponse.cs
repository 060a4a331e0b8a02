using Data.Gamification.Point.Dtos;
using Framework.Base;

namespace Service.Gamification.Point.Response;

/// <summary>
/// The signed-in user's points (null before he has any), his best badge and the branch's leading students.
/// </summary>
public class UserPointResponse : BaseResponse
{
    public UserPointItem UserPoint { get; set; }
    public Model.Gamification.Badge Badge { get; set; }
    public List<UserPointItem> Items { get; set; }
}
