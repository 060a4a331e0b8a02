/*
 * Lists notification templates as short-backed values from 1 through 19. Each member carries a
 * LocalizedDescriptionAttribute with a resource key and the ModelResource type, so its display
 * text comes from a resource lookup rather than a literal string. In every member the key string
 * is identical to the member name, but it is a separate literal that renaming the member does not
 * update.
 */
using Caldabex.LMS.Common.Resource;

namespace Caldabex.LMS.Common.Enums;

/// <summary>
/// With short as the underlying type, values must fit between -32768 and 32767, and casts to and
/// from int need an explicit conversion. No member is 0, so default(NotificationTemplate) matches
/// no named template.
/// </summary>
public enum NotificationTemplate : short
{
    [LocalizedDescriptionAttribute("CreateTopicTemplate", typeof(Resource.Model.ModelResource))]
    CreateTopicTemplate = 1,


    [LocalizedDescriptionAttribute("CreateExamTemplate", typeof(Resource.Model.ModelResource))]
    CreateExamTemplate = 2,

    [LocalizedDescriptionAttribute("CreateProjectTemplate", typeof(Resource.Model.ModelResource))]
    CreateProjectTemplate = 3,


    [LocalizedDescriptionAttribute("CreatePracticeTemplate", typeof(Resource.Model.ModelResource))]
    CreatePracticeTemplate = 4,

    [LocalizedDescriptionAttribute("CreateSessionTemplate", typeof(Resource.Model.ModelResource))]
    CreateSessionTemplate = 5,


    [LocalizedDescriptionAttribute("ProjectTeacherFeedBackTemplate", typeof(Resource.Model.ModelResource))]
    ProjectTeacherFeedBackTemplate = 6,


    [LocalizedDescriptionAttribute("PracticeTeacherFeedBackTemplate", typeof(Resource.Model.ModelResource))]
    PracticeTeacherFeedBackTemplate = 7,


    [LocalizedDescriptionAttribute("AnswerTeacherToExamScoreComplaintTemplate", typeof(Resource.Model.ModelResource))]
    AnswerTeacherToExamScoreComplaintTemplate = 8,


    [LocalizedDescriptionAttribute("AsignUserToLessonTemplate", typeof(Resource.Model.ModelResource))]
    AsignUserToLessonTemplate = 9,


    [LocalizedDescriptionAttribute("ResetPasswordByAdminTemplate", typeof(Resource.Model.ModelResource))]
    ResetPasswordByAdminTemplate = 10,

    /// <summary>
    /// Unlike most members, this one has no Template suffix, and its resource key also has none, so
    /// the lookup expects a "UnsuccessfulLogin" entry.
    /// </summary>
    [LocalizedDescriptionAttribute("UnsuccessfulLogin", typeof(Resource.Model.ModelResource))]
    UnsuccessfulLogin = 11,


    [LocalizedDescriptionAttribute("CreateContentTemplate", typeof(Resource.Model.ModelResource))]
    CreateContentTemplate = 12,

    [LocalizedDescriptionAttribute("CreateScormTemplate", typeof(Resource.Model.ModelResource))]
    CreateScormTemplate = 13,

    [LocalizedDescriptionAttribute("CreateVideoTemplate", typeof(Resource.Model.ModelResource))]
    CreateVideoTemplate = 14,
    
    [LocalizedDescriptionAttribute("CreateSurveyTemplate", typeof(Resource.Model.ModelResource))]
    CreateSurveyTemplate = 15,
    
    [LocalizedDescriptionAttribute("CreatePracticeAnswerFeedBackTemplate", typeof(Resource.Model.ModelResource))]
    CreatePracticeAnswerFeedBackTemplate = 16,

    [LocalizedDescriptionAttribute("CreateSkyroomSessionTemplate", typeof(Resource.Model.ModelResource))]
    CreateSkyroomSessionTemplate = 17,
    
    [LocalizedDescriptionAttribute("CreateH5PTemplate", typeof(Resource.Model.ModelResource))]
    CreateH5PTemplate = 18,
    
    /// <summary>
    /// The last member has no trailing comma, so adding a member after it requires adding one here.
    /// </summary>
    [LocalizedDescriptionAttribute("CreateProjectAnswerFeedBackTemplate", typeof(Resource.Model.ModelResource))]
    CreateProjectAnswerFeedBackTemplate = 19
}
