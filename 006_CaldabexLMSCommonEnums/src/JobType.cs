/*
 * Job kinds keyed by int. They cover 1 to 31 with no gaps, though the members are declared out of
 * numeric order.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum JobType : int
    {
        UpdateAllActivityForUser = 1,
        UpdateAttachmentFileActivityForUser = 2,
        UpdateScormActivityForUser = 3,
        UpdateContentActivityForUser = 4,
        UpdateSurveyActivityForUser = 5,
        UpdateExamActivityForUser = 6,
        UpdateTopicActivityForUser = 7,
        UpdatePracticeActivityForUser = 8,
        UpdateVCActivityForUser = 9,
        UpdateSkyroomActivityForUser = 10,
        /// <summary>
        /// Values 11 and 12 belong to SendMessage and SendEmail, declared further down, which is
        /// why the numbering here jumps from 10 to 13.
        /// </summary>
        UpdatePresentedLessonScoreForUser = 13,
        UpdatePresentedLessonPointForUser = 14,
        UpdatePresentedLessonProgressForUser = 15,
        UpdateExamForUser = 16,
        UpdateH5PActivityForUser = 17,
        UpdateProjectActivityForUser = 18,
        SendMessage = 11,
        SendEmail = 12,
        UpdateAgentActivity = 19,
        /// <summary>
        /// From 20 onward come per-user update jobs without the Activity suffix, one per item kind,
        /// ending with Citra at 31.
        /// </summary>
        UpdatePresentedLessonForUser = 20,
        UpdatePracticeForUser = 21,
        UpdateProjectForUser = 22,
        UpdateTopicForUser = 23,
        UpdateSurveyForUser = 24,
        UpdateVCForUser = 25,
        UpdateSkyroomForUser = 26,
        UpdateAttachmentFileForUser = 27,
        UpdateContentForUser = 28,
        UpdateScormForUser = 29,
        UpdateH5PForUser = 30,
        UpdateCitraForUser = 31,
    }
}
