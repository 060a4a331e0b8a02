/*
 * Names the database schemas that entity classes pass to the Table attribute's Schema argument, so
 * every mapped table uses one shared spelling; each value shown equals its field name.
 */
namespace Model
{
    /// <summary>
    /// Members must stay const, because attribute arguments accept only constant expressions and
    /// static readonly fields would not compile inside the Table attribute.
    /// </summary>
    public static class SchemaConstant
    {
        public const string Announcement = "Announcement";
        public const string Attachment = "Attachment";
        public const string Basic = "Basic";
        public const string Certificate = "Certificate";        
        public const string Department = "Department";
        public const string Exam = "Exam";
        public const string Export = "Export";
        public const string Forum = "Forum";
        public const string Gamification = "Gamification";
        public const string Language = "Language";
        public const string LearningPath = "LearningPath";
        public const string LMS = "LMS";
        public const string Membership = "Membership";
        public const string Message = "Message";
        public const string Notification = "Notification";
        public const string Patch = "Patch";
        public const string Payment = "Payment";
        public const string Practice = "Practice";
        public const string Resource = "Resource";
        public const string Scorm = "Scorm";
        public const string Security = "Security";        
        public const string Setting = "Setting";
        public const string Skyroom = "Skyroom";
        public const string Survey = "Survey";
        public const string VirtualClass = "VirtualClass";
        public const string H5P = "H5P";
        public const string Project = "Project";
        public const string Faq = "Faq";
        public const string QA = "QA";
        /// <summary>
        /// Const values are copied into each referencing assembly at compile time, so changing a
        /// value only takes effect in assemblies rebuilt afterwards.
        /// </summary>
        public const string Citra = "Citra";
    }
}
