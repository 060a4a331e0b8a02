using Framework.Base;

namespace Service.Gamification.Point.Response;

/// <summary>
/// The branch's component of a module (inactive when there is none) and what the signed-in user took from it.
/// </summary>
public class GetGamificationComponentResponse : BaseResponse
{
    public int ComponentId { get; set; }
    public bool IsActive { get; set; }
    /// <summary>Points of one action; null when not set.</summary>
    public int? Point { get; set; }
    /// <summary>Most points a user may take from the component; null when not set.</summary>
    public int? MaxPoint { get; set; }
    public int TakenPoint { get; set; }
    /// <summary>When the user last took points from it.</summary>
    public DateTime? LastDate { get; set; }
}
