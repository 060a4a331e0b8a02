namespace Model.Enum;

// Database number: PresentedLesson 2 (006 EntityType.PresentedLesson), as the tables' EntityType columns hold it.

/// <summary>
/// What a survey belongs to (Survey.Survey.EntityType).
/// </summary>
public enum ESurveyType
{
    PresentedLesson = 2,
}

/// <summary>
/// What a user role is held on (Membership.UserRole.EntityType).
/// </summary>
public enum EUserRoleType
{
    PresentedLesson = 2,
}

/// <summary>
/// What a Skyroom room belongs to (Skyroom.Skyroom.EntityType).
/// </summary>
public enum ESkyroomEntityType
{
    PresentedLesson = 2,
}
