namespace Caldabex.LMS.Common.Resource.Web {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class WebResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal WebResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Caldabex.LMS.Common.Resource.Web.WebResource", typeof(WebResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AcceptedInExam {
            get {
                return ResourceManager.GetString("AcceptedInExam", resourceCulture);
            }
        }
        
        public static string AfterAnswerSent {
            get {
                return ResourceManager.GetString("AfterAnswerSent", resourceCulture);
            }
        }
        
        public static string AfterDeadline {
            get {
                return ResourceManager.GetString("AfterDeadline", resourceCulture);
            }
        }
        
        public static string AfterEndDate {
            get {
                return ResourceManager.GetString("AfterEndDate", resourceCulture);
            }
        }
        
        public static string AfterStartSurvay {
            get {
                return ResourceManager.GetString("AfterStartSurvay", resourceCulture);
            }
        }
        
        public static string AfterTakeScore {
            get {
                return ResourceManager.GetString("AfterTakeScore", resourceCulture);
            }
        }
        
        public static string AllQuestionsInOnePage {
            get {
                return ResourceManager.GetString("AllQuestionsInOnePage", resourceCulture);
            }
        }
        
        public static string Allowed {
            get {
                return ResourceManager.GetString("Allowed", resourceCulture);
            }
        }
        
        public static string And {
            get {
                return ResourceManager.GetString("And", resourceCulture);
            }
        }
        
        public static string AnswerToPractice {
            get {
                return ResourceManager.GetString("AnswerToPractice", resourceCulture);
            }
        }
        
        public static string AnswerToProject {
            get {
                return ResourceManager.GetString("AnswerToProject", resourceCulture);
            }
        }
        
        public static string AnswerdObjection {
            get {
                return ResourceManager.GetString("AnswerdObjection", resourceCulture);
            }
        }
        
        public static string AverageScore {
            get {
                return ResourceManager.GetString("AverageScore", resourceCulture);
            }
        }
        
        public static string Banned {
            get {
                return ResourceManager.GetString("Banned", resourceCulture);
            }
        }
        
        public static string BeenReset {
            get {
                return ResourceManager.GetString("BeenReset", resourceCulture);
            }
        }
        
        public static string Blended {
            get {
                return ResourceManager.GetString("Blended", resourceCulture);
            }
        }
        
        public static string CertificateDigitalTemplateUploadFile {
            get {
                return ResourceManager.GetString("CertificateDigitalTemplateUploadFile", resourceCulture);
            }
        }
        
        public static string CertificatePritableTemplateUploadFile {
            get {
                return ResourceManager.GetString("CertificatePritableTemplateUploadFile", resourceCulture);
            }
        }
        
        public static string Completed {
            get {
                return ResourceManager.GetString("Completed", resourceCulture);
            }
        }
        
        public static string Confirmation {
            get {
                return ResourceManager.GetString("Confirmation", resourceCulture);
            }
        }
        
        public static string ContentAttachmentUploadFile {
            get {
                return ResourceManager.GetString("ContentAttachmentUploadFile", resourceCulture);
            }
        }
        
        public static string Corrected {
            get {
                return ResourceManager.GetString("Corrected", resourceCulture);
            }
        }
        
        public static string CreateDateAscending {
            get {
                return ResourceManager.GetString("CreateDateAscending", resourceCulture);
            }
        }
        
        public static string CreateDateDescending {
            get {
                return ResourceManager.GetString("CreateDateDescending", resourceCulture);
            }
        }
        
        public static string Critical {
            get {
                return ResourceManager.GetString("Critical", resourceCulture);
            }
        }
        
        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        public static string DaysAgo {
            get {
                return ResourceManager.GetString("DaysAgo", resourceCulture);
            }
        }
        
        public static string DaysAhead {
            get {
                return ResourceManager.GetString("DaysAhead", resourceCulture);
            }
        }
        
        public static string Descriptive {
            get {
                return ResourceManager.GetString("Descriptive", resourceCulture);
            }
        }
        
        public static string EveryQuestionInAPage {
            get {
                return ResourceManager.GetString("EveryQuestionInAPage", resourceCulture);
            }
        }
        
        public static string Exam {
            get {
                return ResourceManager.GetString("Exam", resourceCulture);
            }
        }
        
        public static string ExpiredExam {
            get {
                return ResourceManager.GetString("ExpiredExam", resourceCulture);
            }
        }
        
        public static string Female {
            get {
                return ResourceManager.GetString("Female", resourceCulture);
            }
        }
        
        public static string Finalized {
            get {
                return ResourceManager.GetString("Finalized", resourceCulture);
            }
        }
        
        public static string Finished {
            get {
                return ResourceManager.GetString("Finished", resourceCulture);
            }
        }
        
        public static string ForLockAfterRegister {
            get {
                return ResourceManager.GetString("ForLockAfterRegister", resourceCulture);
            }
        }
        
        public static string ForLockExpirePassword {
            get {
                return ResourceManager.GetString("ForLockExpirePassword", resourceCulture);
            }
        }
        
        public static string ForLockNotAcitvity {
            get {
                return ResourceManager.GetString("ForLockNotAcitvity", resourceCulture);
            }
        }
        
        public static string ForLockNotIncorrectPassword {
            get {
                return ResourceManager.GetString("ForLockNotIncorrectPassword", resourceCulture);
            }
        }
        
        public static string FromDate {
            get {
                return ResourceManager.GetString("FromDate", resourceCulture);
            }
        }
        
        public static string HasNotTakePart {
            get {
                return ResourceManager.GetString("HasNotTakePart", resourceCulture);
            }
        }
        
        public static string HavingConfirmedPostInTopic {
            get {
                return ResourceManager.GetString("HavingConfirmedPostInTopic", resourceCulture);
            }
        }
        
        public static string Home {
            get {
                return ResourceManager.GetString("Home", resourceCulture);
            }
        }
        
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        public static string HoursAgo {
            get {
                return ResourceManager.GetString("HoursAgo", resourceCulture);
            }
        }
        
        public static string HoursAhead {
            get {
                return ResourceManager.GetString("HoursAhead", resourceCulture);
            }
        }
        
        public static string LastSentFirst {
            get {
                return ResourceManager.GetString("LastSentFirst", resourceCulture);
            }
        }
        
        public static string LearningPath {
            get {
                return ResourceManager.GetString("LearningPath", resourceCulture);
            }
        }
        
        public static string Male {
            get {
                return ResourceManager.GetString("Male", resourceCulture);
            }
        }
        
        public static string MaxScore {
            get {
                return ResourceManager.GetString("MaxScore", resourceCulture);
            }
        }
        
        public static string MessageAttachmentUploadFile {
            get {
                return ResourceManager.GetString("MessageAttachmentUploadFile", resourceCulture);
            }
        }
        
        public static string MinScore {
            get {
                return ResourceManager.GetString("MinScore", resourceCulture);
            }
        }
        
        public static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        public static string MinutesAgo {
            get {
                return ResourceManager.GetString("MinutesAgo", resourceCulture);
            }
        }
        
        public static string MinutesAhead {
            get {
                return ResourceManager.GetString("MinutesAhead", resourceCulture);
            }
        }
        
        public static string MonthsAgo {
            get {
                return ResourceManager.GetString("MonthsAgo", resourceCulture);
            }
        }
        
        public static string MonthsAhead {
            get {
                return ResourceManager.GetString("MonthsAhead", resourceCulture);
            }
        }
        
        public static string MultipleChoice {
            get {
                return ResourceManager.GetString("MultipleChoice", resourceCulture);
            }
        }
        
        public static string NoScore {
            get {
                return ResourceManager.GetString("NoScore", resourceCulture);
            }
        }
        
        public static string Normal {
            get {
                return ResourceManager.GetString("Normal", resourceCulture);
            }
        }
        
        public static string NotCompleted {
            get {
                return ResourceManager.GetString("NotCompleted", resourceCulture);
            }
        }
        
        public static string NotViewed {
            get {
                return ResourceManager.GetString("NotViewed", resourceCulture);
            }
        }
        
        public static string Objected {
            get {
                return ResourceManager.GetString("Objected", resourceCulture);
            }
        }
        
        public static string ParticipatingInCitraSession {
            get {
                return ResourceManager.GetString("ParticipatingInCitraSession", resourceCulture);
            }
        }
        
        public static string ParticipatingInCitraSessionInDuration {
            get {
                return ResourceManager.GetString("ParticipatingInCitraSessionInDuration", resourceCulture);
            }
        }
        
        public static string ParticipatingInExam {
            get {
                return ResourceManager.GetString("ParticipatingInExam", resourceCulture);
            }
        }
        
        public static string ParticipatingInMeeting {
            get {
                return ResourceManager.GetString("ParticipatingInMeeting", resourceCulture);
            }
        }
        
        public static string ParticipatingInMeetingInDuration {
            get {
                return ResourceManager.GetString("ParticipatingInMeetingInDuration", resourceCulture);
            }
        }
        
        public static string ParticipatingInTopicAndHavingPost {
            get {
                return ResourceManager.GetString("ParticipatingInTopicAndHavingPost", resourceCulture);
            }
        }
        
        public static string Practice {
            get {
                return ResourceManager.GetString("Practice", resourceCulture);
            }
        }
        
        public static string PracticeAnswerTrueUploadFile {
            get {
                return ResourceManager.GetString("PracticeAnswerTrueUploadFile", resourceCulture);
            }
        }
        
        public static string PracticeAnswerUploadFile {
            get {
                return ResourceManager.GetString("PracticeAnswerUploadFile", resourceCulture);
            }
        }
        
        public static string PracticeDescriptionUploadFile {
            get {
                return ResourceManager.GetString("PracticeDescriptionUploadFile", resourceCulture);
            }
        }
        
        public static string PracticeFeedBackUploadFile {
            get {
                return ResourceManager.GetString("PracticeFeedBackUploadFile", resourceCulture);
            }
        }
        
        public static string PresentStartDate {
            get {
                return ResourceManager.GetString("PresentStartDate", resourceCulture);
            }
        }
        
        public static string PresentedLesson {
            get {
                return ResourceManager.GetString("PresentedLesson", resourceCulture);
            }
        }
        
        public static string PriceAscending {
            get {
                return ResourceManager.GetString("PriceAscending", resourceCulture);
            }
        }
        
        public static string PriceDescending {
            get {
                return ResourceManager.GetString("PriceDescending", resourceCulture);
            }
        }
        
        public static string ProjectAnswerTrueUploadFile {
            get {
                return ResourceManager.GetString("ProjectAnswerTrueUploadFile", resourceCulture);
            }
        }
        
        public static string ProjectAnswerUploadFile {
            get {
                return ResourceManager.GetString("ProjectAnswerUploadFile", resourceCulture);
            }
        }
        
        public static string ProjectDescriptionUploadFile {
            get {
                return ResourceManager.GetString("ProjectDescriptionUploadFile", resourceCulture);
            }
        }
        
        public static string ProjectFeedbackUploadFile {
            get {
                return ResourceManager.GetString("ProjectFeedbackUploadFile", resourceCulture);
            }
        }
        
        public static string QuestionDescriptiveAnswerTrueUploadFile {
            get {
                return ResourceManager.GetString("QuestionDescriptiveAnswerTrueUploadFile", resourceCulture);
            }
        }
        
        public static string QuestionDescriptiveAnswerUploadFile {
            get {
                return ResourceManager.GetString("QuestionDescriptiveAnswerUploadFile", resourceCulture);
            }
        }
        
        public static string QuestionUploadFile {
            get {
                return ResourceManager.GetString("QuestionUploadFile", resourceCulture);
            }
        }
        
        public static string ReEntered {
            get {
                return ResourceManager.GetString("ReEntered", resourceCulture);
            }
        }
        
        public static string RejectedInExam {
            get {
                return ResourceManager.GetString("RejectedInExam", resourceCulture);
            }
        }
        
        public static string ScoredBySystem {
            get {
                return ResourceManager.GetString("ScoredBySystem", resourceCulture);
            }
        }
        
        public static string ScoredByUser {
            get {
                return ResourceManager.GetString("ScoredByUser", resourceCulture);
            }
        }
        
        public static string Scorm {
            get {
                return ResourceManager.GetString("Scorm", resourceCulture);
            }
        }
        
        public static string SecondsAgo {
            get {
                return ResourceManager.GetString("SecondsAgo", resourceCulture);
            }
        }
        
        public static string SecondsAhead {
            get {
                return ResourceManager.GetString("SecondsAhead", resourceCulture);
            }
        }
        
        public static string SelfStudy {
            get {
                return ResourceManager.GetString("SelfStudy", resourceCulture);
            }
        }
        
        public static string SingleChoice {
            get {
                return ResourceManager.GetString("SingleChoice", resourceCulture);
            }
        }
        
        public static string Started {
            get {
                return ResourceManager.GetString("Started", resourceCulture);
            }
        }
        
        public static string StartedByUserAndOneTimeOnly {
            get {
                return ResourceManager.GetString("StartedByUserAndOneTimeOnly", resourceCulture);
            }
        }
        
        public static string TakePercentageOfExamScore {
            get {
                return ResourceManager.GetString("TakePercentageOfExamScore", resourceCulture);
            }
        }
        
        public static string TakePercentageOfScoreInPractice {
            get {
                return ResourceManager.GetString("TakePercentageOfScoreInPractice", resourceCulture);
            }
        }
        
        public static string TakePercentageOfScoreInProject {
            get {
                return ResourceManager.GetString("TakePercentageOfScoreInProject", resourceCulture);
            }
        }
        
        public static string TitleAscending {
            get {
                return ResourceManager.GetString("TitleAscending", resourceCulture);
            }
        }
        
        public static string TitleDescending {
            get {
                return ResourceManager.GetString("TitleDescending", resourceCulture);
            }
        }
        
        public static string ToManySendOtpCode {
            get {
                return ResourceManager.GetString("ToManySendOtpCode", resourceCulture);
            }
        }
        
        public static string TopicUploadFile {
            get {
                return ResourceManager.GetString("TopicUploadFile", resourceCulture);
            }
        }
        
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        public static string UnreadFirst {
            get {
                return ResourceManager.GetString("UnreadFirst", resourceCulture);
            }
        }
        
        public static string UploadScorm {
            get {
                return ResourceManager.GetString("UploadScorm", resourceCulture);
            }
        }
        
        public static string UploadVideo {
            get {
                return ResourceManager.GetString("UploadVideo", resourceCulture);
            }
        }
        
        public static string Video {
            get {
                return ResourceManager.GetString("Video", resourceCulture);
            }
        }
        
        public static string Viewing {
            get {
                return ResourceManager.GetString("Viewing", resourceCulture);
            }
        }
        
        public static string Virtual {
            get {
                return ResourceManager.GetString("Virtual", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string YearsAgo {
            get {
                return ResourceManager.GetString("YearsAgo", resourceCulture);
            }
        }
        
        public static string YearsAhead {
            get {
                return ResourceManager.GetString("YearsAhead", resourceCulture);
            }
        }
    }
}
