/*
 * Upload destinations for attachment files, numbered without gaps from 0 to 17. Each member
 * carries a LocalizedDescription attribute whose key is the member's own name, and that key is
 * resolved through WebResource for its label. UploadVideo is 0, so
 * default(EnumDestinationnAttachment) reads as a video upload.
 */
using Caldabex.LMS.Common.Resource.Web;


namespace Caldabex.LMS.Common.Enums
{
    public enum EnumDestinationnAttachment
    {
        [Caldabex.LMS.Common.Resource.LocalizedDescription("UploadVideo", typeof(WebResource))]
        UploadVideo = 0,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("UploadScorm", typeof(WebResource))]
        UploadScorm = 1,
        /// <summary>
        /// Practice uploads run from 2 to 5 and cover the description, the correct answer, a
        /// submitted answer and feedback.
        /// </summary>
        [Caldabex.LMS.Common.Resource.LocalizedDescription("PracticeDescriptionUploadFile", typeof(WebResource))]
        PracticeDescriptionUploadFile = 2,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("PracticeAnswerTrueUploadFile", typeof(WebResource))]
        PracticeAnswerTrueUploadFile = 3,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("PracticeAnswerUploadFile", typeof(WebResource))]
        PracticeAnswerUploadFile = 4,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("PracticeFeedBackUploadFile", typeof(WebResource))]
        PracticeFeedBackUploadFile = 5,
        /// <summary>
        /// Question uploads run from 6 to 8: the question file, the correct descriptive answer and
        /// a submitted descriptive answer.
        /// </summary>
        [Caldabex.LMS.Common.Resource.LocalizedDescription("QuestionUploadFile", typeof(WebResource))]
        QuestionUploadFile = 6,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("QuestionDescriptiveAnswerTrueUploadFile", typeof(WebResource))]
        QuestionDescriptiveAnswerTrueUploadFile = 7,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("QuestionDescriptiveAnswerUploadFile", typeof(WebResource))]
        QuestionDescriptiveAnswerUploadFile = 8,
        /// <summary>
        /// Message and content attachments take 9 and 10.
        /// </summary>
        [Caldabex.LMS.Common.Resource.LocalizedDescription("MessageAttachmentUploadFile",typeof(WebResource))]
        MessageAttachmentUploadFile = 9,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ContentAttachmentUploadFile",typeof(WebResource))]
        ContentAttachmentUploadFile = 10,
        /// <summary>
        /// Certificate template uploads: 11 for digital, 12 for printable.
        /// </summary>
        [Caldabex.LMS.Common.Resource.LocalizedDescription("CertificateDigitalTemplateUploadFile",typeof(WebResource))]
        CertificateDigitalTemplateUploadFile = 11,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("CertificatePritableTemplateUploadFile",typeof(WebResource))]
        CertificatePritableTemplateUploadFile = 12,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("TopicUploadFile",typeof(WebResource))]
        TopicUploadFile = 13,
        /// <summary>
        /// Project uploads run from 14 to 17 and mirror the practice group, but in a different
        /// order. Feedback is 16 and the submitted answer is 17, while for practice the answer is 4
        /// and feedback is 5. Code that maps between the two groups cannot just add a fixed offset.
        /// </summary>
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ProjectDescriptionUploadFile", typeof(WebResource))]
        ProjectDescriptionUploadFile = 14,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ProjectAnswerTrueUploadFile", typeof(WebResource))]
        ProjectAnswerTrueUploadFile = 15,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ProjectFeedbackUploadFile", typeof(WebResource))]
        ProjectFeedbackUploadFile = 16,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ProjectAnswerUploadFile", typeof(WebResource))]
        ProjectAnswerUploadFile = 17,
    }
}
