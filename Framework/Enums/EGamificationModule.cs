// Database numbers: LoginSystem 1, LMS 3, as 006 GamificationModule Login and TakeCourse.
namespace Framework.Enums;

/// <summary>
/// The action that earns gamification points.
/// </summary>
public enum EGamificationModule
{
    LoginSystem = 1,
    LMS = 3,
}
