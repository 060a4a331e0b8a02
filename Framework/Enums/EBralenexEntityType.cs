// Database number: PresentedLesson 2.
namespace Framework.Enums;

/// <summary>
/// What an online class belongs to (Bralenex.Bralenex.EntityType).
/// </summary>
public enum EBralenexEntityType
{
    PresentedLesson = 2,
}
