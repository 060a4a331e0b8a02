/*
 * Int codes identifying entity kinds, from Branch (1) up to Citra (38).
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum EntityType : int
    {
        Branch = 1,
        PresentedLesson = 2,
        Lesson = 3,
        Term = 4,
        AttachmentFile = 5,
        Message = 6,
        Announcement = 7,
        Topic = 8,
        Project = 9,
        Practice = 10,
        /// <summary>
        /// Value 11 is skipped: Practice is 10 and Teacher is 12, so 11 matches no member. Treat 11
        /// as outside the named set when casting stored numbers back.
        /// </summary>
        Teacher = 12,
        Student = 13,
        Scorm = 14,
        Exam = 15,
        VirtualClass = 16,
        Membership = 17,
        Department = 18,
        Notification = 19,
        Setting = 20,
        Post = 21,
        AutoExam = 22,
        Content = 23,
        Survey = 24,
        Category = 25,
        Resources = 26,
        PracticeAnswerFeedBack = 27,
        Security = 28,
        Patch = 29,
        Skyroom = 30,
        Certificate = 31,
        H5P = 32,
        ContentRepository = 33,
        QuestionAnswer = 34,
        PracticeAnswer = 35,
        PresentedLessonActivity = 36,
        ProjectAnswer = 37,
        Citra = 38,
    }
}
