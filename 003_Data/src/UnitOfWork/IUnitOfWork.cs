/*
 * Gathers a large set of repositories behind one interface, so a caller holding an IUnitOfWork
 * reaches users, courses, exams, forums, messaging, payments, settings and the rest through
 * properties instead of creating each repository itself. Most of the using directives bring one
 * repository interface into scope, and each property type lives in its own Data.<Area>.<Entity>
 * namespace. Most properties are read-only. A small group near the top also has a setter, so the
 * repository instance behind each of those can be replaced by whoever holds the unit of work.
 */
using Data.Message.Message;
using Data.Message.MessageAttachmentFile;
using Data.Message.MessageMessageTag;
using Data.Message.MessageSetting;
using Data.Message.MessageTag;
using Data.Message.UserRecipientMessageBox;
using Data.Message.UserSenderMessageBox;
using Data.QA.QuestionAnswer;
using Data.QA.UserQuestion;
using System.Data.SqlClient;
using Data.Gamification.Badge;
using Data.Gamification.Component;
using Data.Gamification.Point;
using Data.Survey.SurveyComment;
using Data.Attachment.ContentScore;
using Data.Attachment.ContentPoint;
using Data.Attachment.ContentActivityStatus;
using Data.Exam.ExamQuestion;
using Data.Exam.ExamScoreLog;
using Data.Exam.ExamScore;
using Data.Exam.ExamResetLog;
using Data.Exam.ExamParticipantTime;
using Data.Exam.ExamParticipantStatus;
using Data.Exam.ExamCompletionCondition;
using Data.Exam.ExamActivityStatus;
using Data.Exam.Exam;
using Data.Exam.DifficultyDegree;
using Data.Exam.DescriptiveQuestionAnswer;
using Data.Exam.DescriptiveQuestion;
using Data.Exam.AutoExamInfo;
using Data.Exam.AutoExam;
using Data.Exam.ExamPoint;
using Data.Exam.OrderedChoice;
using Data.Exam.RelatedChoice;
using Data.Exam.SingleChoice;
using Data.Exam.SingleChoiceAnswer;
using Data.Exam.MultipleChoice;
using Data.Exam.MultipleChoiceAnswer;
using Data.Exam.QuestionStructure;
using Data.Exam.UserAutoExamMultipleChoiceAnswer;
using Data.Exam.UserAutoExamSingleChoiceAnswer;
using Data.Exam.UserAutoExamDescriptiveQuestionAnswer;
using Data.Exam.UserAutoExamQuestion;
using Data.Forum.PostAttachmentFile;
using Data.Forum.Post;
using Data.Forum.TopicScoreLog;
using Data.Forum.TopicScore;
using Data.Forum.TopicPoint;
using Data.Forum.TopicCompletionCondition;
using Data.Forum.TopicActivityStatus;
using Data.Forum.Topic;
using Data.Forum.PostView;
using Data.Forum.PostLike;
using Data.Forum.PostDisLike;
using Data.Forum.Forum;
using Data.Exam.ExamObjectionFeedBack;
using Data.Exam.ExamObjection;
using Data.Membership.OtpCodeLog;
using Data.Membership.Operation;
using Data.VirtualClass.MeetingGroup;
using Data.Notification.Notification;
using Data.VirtualClass.MeetingParticipant;
using Data.Notification.NotificationEntity;
using Data.Notification.NotificationReciever;
using Data.VirtualClass.Meeting;
using Data.Membership.Role;
using Data.Membership.UserRole;
using Data.LMS.Lesson;
using Data.Bralenex.BralenexParticipant;
using Data.LMS.LessonType;
using Data.Bralenex.SectionDetailBralenexSession;
using System.Data.Common;
using Data.Membership.UserGroupMember;
using Data.LMS.Term;
using Data.LMS.PresentedLessonActivityScoreLog;
using Data.LMS.PresentedLessonActivityScore;
using Data.LMS.PresentedLessonActivity;
using Data.LMS.PresentedLessonPoint;
using Data.LMS.PresentedLessonLogo;
using Data.LMS.PresentedLessonTag;
using Data.Basic.Province;
using Data.Basic.City;
using Data.Basic.EducationalField;
using Data.Basic.EducationalCertificate;
using Data.Basic.EducationType;
using Data.Basic.Agent;
using Data.Basic.CourseRequestReason;
using Data.Basic.CourseType;
using Data.Basic.CourseEssence;
using Data.Basic.UnnecessaryCourseReason;
using Data.Basic.EmployeeType;
using Data.Basic.EducationMethod;
using Data.LMS.UserTakeCourse;
using Data.LMS.PresentedLessonScore;
using Data.LMS.PresentedLessonCalendar;
using Data.LMS.BranchOperationActiveTimeLine;
using Data.LMS.BranchOperationDisable;
using Data.LMS.TakeCoursePrerequisite;
using Data.LMS.TakeCourse;
using Data.Bralenex.SectionDetailBralenexActivityStatus;
using Data.Bralenex.Bralenex;
using Data.Bralenex.DepartmentBralenex;
using Data.Bralenex.SectionDetailBralenexScore;
using Data.H5P.H5P;
using Data.H5P.H5PActivityStatus;
using Data.H5P.H5PScore;
using Data.Membership.OnlineUsersHistory;
using Data.Security.SessionAgentRestriction;
using Data.Security.SessionIpRestriction;
using Data.Security.SessionTimeRestriction;
using Data.Log.Template;
using Data.Log.OrderTemplate;
using Data.Log.EntityType;
using Data.LearningPath.SectionDetailProject;
using Data.LearningPath.SectionDetailPrerequisite;
using Data.LearningPath.UserEntranceStatus;
using Data.LearningPath.SectionDetailTopic;
using Data.LMS.PresentedLessonProgress;
using Data.LearningPath.SectionDetail;
using Data.LearningPath.Section;
using Data.LearningPath.SectionDetailAttachmentFile;
using Data.LearningPath.SectionDetailExam;
using Data.LearningPath.SectionDetailJump;
using Data.LearningPath.SectionDetailMeeting;
using Data.LearningPath.SectionDetailMeetingActivityStatus;
using Data.LearningPath.SectionDetailMeetingCompletionCondition;
using Data.LearningPath.SectionDetailMeetingPoint;
using Data.LearningPath.SectionDetailMeetingScore;
using Data.LearningPath.SectionDetailMeetingSession;
using Data.LearningPath.SectionDetailPractice;
using Data.LearningPath.SectionDetailScorm;
using Data.LearningPath.SectionDetailSurvey;
using Data.LMS.Category;
using Data.LMS.PresentedLessonCategory;
using Data.LMS.Tag;
using Data.Project.Project;
using Data.Project.ProjectActivityStatus;
using Data.Project.ProjectAnswer;
using Data.Project.ProjectAnswerAttachmentFile;
using Data.Project.ProjectAnswerFeedBack;
using Data.Project.ProjectScore;
using Data.Announcement.Announcement;
using Data.Announcement.ClosedAnnouncement;
using Data.Attachment.AttachmentActivityStatus;
using Data.Attachment.AttachmentFile;
using Data.Attachment.AttachmentFilePoint;
using Data.Attachment.AttachmentFileScore;
using Data.Attachment.AttachmentMimeType;
using Data.Attachment.AttachmentMimeTypeValidation;
using Data.Attachment.AttachmentRestriction;
using Data.Attachment.Content;
using Data.Attachment.ContentAttachmentFile;
using Data.Faq;
using Data.Basic.DisabledModule;
using Data.Basic.Module;
using Data.Certificate.Certificate;
using Data.Certificate.CertificateTemplate;
using Data.Certificate.CertificateTemplateAttachmentFile;
using Data.Certificate.PresentedLessonCertificate;
using Data.Certificate.UserCertificate;
using Data.Department.Department;
using Data.Department.DepartmentCalendar;
using Data.Department.DepartmentManager;
using Data.Department.DepartmentVc;
using Data.Department.PresentedLessonDepartment;
using Data.Department.SecondaryPresentedLessonDepartment;
using Data.Department.UserDepartment;
using Data.Exam.Question;
using Data.Export.ExportType;
using Data.Language.Language;
using Data.Language.LanguageBranch;
using Data.Language.Translation;
using Data.LMS.Branch;
using Data.LMS.PresentedLesson;
using Data.Membership.AddAndDelete;
using Data.Membership.ExcelUser;
using Data.Membership.ExcelUserLesson;
using Data.Membership.FailedLoginAttempt;
using Data.Membership.PersonFailedLogin;
using Data.Membership.ProfileKey;
using Data.Membership.RoleOperation;
using Data.Membership.RoleOperationTemplate;
using Data.Membership.User;
using Data.Membership.UserBranch;
using Data.Membership.UserConfirmation;
using Data.Membership.UserDetail;
using Data.Membership.UserGroup;
using Data.Membership.UserInformation;
using Data.Membership.UserProfile;
using Data.Membership.UserStatus;
using Data.Membership.UserStatusType;
using Data.Patch.Patch;
using Data.Payment.CumulativeDynamicPay;
using Data.Payment.Payment;
using Data.Payment.TakeCourcePayment;
using Data.Practice.Practice;
using Data.Practice.PracticeActivityStatus;
using Data.Practice.PracticeAnswer;
using Data.Practice.PracticeAnswerAttachmentFile;
using Data.Practice.PracticeAnswerFeedBack;
using Data.Practice.PracticeAnswerFeedbackAttachmentFile;
using Data.Practice.PracticeAnswerScore;
using Data.Practice.PracticeAnswerScoreLog;
using Data.Practice.PracticeAttachmentFile;
using Data.Practice.PracticeCompletionCondition;
using Data.Practice.PracticePoint;
using Data.Resource.ResourceKey;
using Data.Resource.ResourceValue;
using Data.Scorm.Scorm;
using Data.Scorm.ScormActivityStatus;
using Data.Scorm.ScormPoint;
using Data.Scorm.ScormScore;
using Data.Setting.Definition;
using Data.Setting.Setting;
using Data.Setting.SettingCategory;
using Data.Setting.SettingGroup;
using Data.Skyroom.DepartmentSkyroom;
using Data.Skyroom.SectionDetailSkyroomActivityStatus;
using Data.Skyroom.SectionDetailSkyroomPoint;
using Data.Skyroom.SectionDetailSkyroomScore;
using Data.Skyroom.SectionDetailSkyroomSession;
using Data.Skyroom.Skyroom;
using Data.Skyroom.SkyroomParticipant;
using Data.Survey.MatrixSurveyChoice;
using Data.Survey.Survey;
using Data.Survey.SurveyActivityStatus;
using Data.Survey.SurveyAnswer;
using Data.Survey.SurveyPoint;
using Data.Survey.SurveyQuestion;
using Data.Survey.SurveyScore;
using Data.Survey.SurveyScoreLog;
using Data.Log.ActivityLog;
using Data.SqlManager.SqlManager;

namespace Data.UnitOfWork
{
    /// <summary>
    /// Every class implementing this interface has to supply all of the properties below. Adding a
    /// repository therefore means adding a using directive for its namespace, a property here, and
    /// a matching member in each implementation. Removing a property breaks every caller that reads
    /// it.
    /// </summary>
    public interface IUnitOfWork
    {
        /// <summary>
        /// Operation and UserConfirmation come from Data.Membership and ActivityLog from Data.Log.
        /// These three are get-only, so callers can read the repository but cannot replace it
        /// through this interface.
        /// </summary>
        IOperationRepository OperationRepository { get; }
        IUserConfirmationRepository UserConfirmationRepository { get; }
        IActivityLogRepository ActivityLogRepository { get; }
        /// <summary>
        /// From here through OtpCodeLogRepository the properties also declare setters. Any holder
        /// of the interface can assign a different repository, and each later read through the same
        /// instance returns the assigned one. Every implementation must provide these setters as
        /// well.
        /// </summary>
        IPostDisLikeRepository PostDisLikeRepository { get; set; }
        IPostAttachmentFileRepository PostAttachmentFileRepository { get; set; }
        IUserQuestionRepository UserQuestionRepository { get; set; }
        IQuestionAnswerRepository QuestionAnswerRepository { get; set; }
        IExamObjectionRepository ExamObjectionRepository { get; set; }
        IExamObjectionFeedBackRepository ExamObjectionFeedBackRepository { get; set; }
        IOtpCodeLogRepository OtpCodeLogRepository { get; set; }
        /// <summary>
        /// Component and Point are the gamification repositories, together with BadgeRepository
        /// further down. All three come from namespaces under Data.Gamification.
        /// </summary>
        IComponentRepository ComponentRepository { get; }
        IPointRepository PointRepository { get; }
        ISurveyCommentRepository SurveyCommentRepository { get; }
        /// <summary>
        /// AgentRepository comes from Data.Basic. AddAndDelete, ExcelUser, ExcelUserLesson and
        /// UserInformation belong to Data.Membership even though they sit next to it.
        /// </summary>
        IAgentRepository AgentRepository { get; }
        IAddAndDeleteRepository AddAndDeleteRepository { get; }
        IExcelUserRepository ExcelUserRepository { get; }
        IExcelUserLessonRepository ExcelUserLessonRepository { get; }
        IUserInformationRepository UserInformationRepository { get; }
        IEmployeeTypeRepository EmployeeTypeRepository { get; }
        /// <summary>
        /// The repositories grouped here all come from Data.Membership: user, role operation, role,
        /// user role, user detail, role-operation template, user status and user status type.
        /// </summary>
        IUserRepository UserRepository { get; }
        IRoleOperationRepository RoleOperationRepository { get; }
        IRoleRepository RoleRepository { get; }
        IUserRoleRepository UserRoleRepository { get; }
        IUserDetailRepository UserDetailRepository { get; }
        IRoleOperationTemplateRepository RoleOperationTemplateRepository { get; }
        IUserStatusRepository UserStatusRepository { get; }
        IUserStatusTypeRepository UserStatusTypeRepository { get; }
        /// <summary>
        /// Branch comes from Data.LMS, as do Category, Lesson, Term, UserTakeCourse and TakeCourse.
        /// UserGroup, UserGroupMember and UserBranch are Membership repositories interleaved with
        /// them.
        /// </summary>
        IBranchRepository BranchRepository { get; }
        ICategoryRepository CategoryRepository { get; }
        ILessonRepository LessonRepository { get; }
        IUserGroupRepository UserGroupRepository { get; }
        IUserGroupMemberRepository UserGroupMemberRepository { get; }
        ITermRepository TermRepository { get; }
        IUserBranchRepository UserBranchRepository { get; }
        IUserTakeCourseRepository UserTakeCourseRepository { get; }
        ITakeCourseRepository TakeCourseRepository { get; }
        /// <summary>
        /// The PresentedLesson family resolves from Data.LMS namespaces: tag, logo, category,
        /// calendar, point, activity score log, activity score, activity, score and the lesson
        /// itself. PresentedLessonProgress, PresentedLessonDepartment and
        /// PresentedLessonCertificate are declared elsewhere in the list.
        /// </summary>
        IPresentedLessonTagRepository PresentedLessonTagRepository { get; }
        ITagRepository TagRepository { get; }
        IPresentedLessonLogoRepository PresentedLessonLogoRepository { get; }
        IPresentedLessonCategoryRepository PresentedLessonCategoryRepository { get; }
        IPresentedLessonCalendarRepository PresentedLessonCalendarRepository { get; }
        IPresentedLessonPointRepository PresentedLessonPointRepository { get; }
        IPresentedLessonActivityScoreLogRepository PresentedLessonActivityScoreLogRepository { get; }
        IPresentedLessonActivityScoreRepository PresentedLessonActivityScoreRepository { get; }
        IPresentedLessonActivityRepository PresentedLessonActivityRepository { get; }
        IPresentedLessonScoreRepository PresentedLessonScoreRepository { get; }
        IPresentedLessonRepository PresentedLessonRepository { get; }
        /// <summary>
        /// UserProfile is a Membership repository. City and Province are Data.Basic repositories,
        /// and the AttachmentMimeType validation and type pair comes from Data.Attachment.
        /// </summary>
        IUserProfileRepository UserProfileRepository { get; }
        ICityRepository CityRepository { get; }
        IProvinceRepository ProvinceRepository { get; }
        IAttachmentMimeTypeValidationRepository AttachmentMimeTypeValidationRepository { get; }
        IAttachmentMimeTypeRepository AttachmentMimeTypeRepository { get; }
        /// <summary>
        /// EducationalField through EducationMethod are Data.Basic repositories, each in its own
        /// sub-namespace, like EmployeeType listed earlier.
        /// </summary>
        IEducationalFieldRepository EducationalFieldRepository { get; }
        IEducationalCertificateRepository EducationalCertificateRepository { get; }
        ICourseRequestReasonRepository CourseRequestReasonRepository { get; }
        ICourseEssenceRepository CourseEssenceRepository { get; }
        IEducationTypeRepository EducationTypeRepository { get; }
        ICourseTypeRepository CourseTypeRepository { get; }
        IUnnecessaryCourseReasonRepository UnnecessaryCourseReasonRepository { get; }
        IEducationMethodRepository EducationMethodRepository { get; }
        /// <summary>
        /// ContentRepository comes from Data.Attachment.Content. The H5P trio that follows
        /// (activity status, the entity and score) shares the Data.H5P prefix.
        /// </summary>
        IContentRepository ContentRepository { get; }
        IH5PActivityStatusRepository H5PActivityStatusRepository { get; }
        IH5PRepository H5PRepository { get; }
        IH5PScoreRepository H5PScoreRepository { get; }
        /// <summary>
        /// All messaging repositories come from Data.Message: tags, recipient and sender message
        /// boxes, message settings, attachment files, the message itself, and the message-to-tag
        /// repository.
        /// </summary>
        IMessageTagRepository MessageTagRepository { get; }
        IUserRecipientMessageBoxRepository UserRecipientMessageBoxRepository { get; }
        IUserSenderMessageBoxRepository UserSenderMessageBoxRepository { get; }
        IMessageSettingRepository MessageSettingRepository { get; }
        IMessageAttachmentFileRepository MessageAttachmentFileRepository { get; }
        IMessageRepository MessageRepository { get; }
        IMessageMessageTagRepository MessageMessageTagRepository { get; }
        /// <summary>
        /// Scorm has an activity-status, a point and a score repository beside its own. Exam,
        /// Survey, Content, Topic and the section-detail Meeting and Skyroom entries repeat this
        /// grouping with their own types.
        /// </summary>
        IScormActivityStatusRepository ScormActivityStatusRepository { get; }
        IScormPointRepository ScormPointRepository { get; }
        IScormScoreRepository ScormScoreRepository { get; }
        IScormRepository ScormRepository { get; }
        /// <summary>
        /// NotificationReciever, NotificationEntity and Notification come from Data.Notification.
        /// MeetingParticipant, which comes from Data.VirtualClass, sits among them.
        /// </summary>
        INotificationRecieverRepository NotificationRecieverRepository { get; }
        INotificationEntityRepository NotificationEntityRepository { get; }
        INotificationRepository NotificationRepository { get; }
        IMeetingParticipantRepository MeetingParticipantRepository { get; }
        /// <summary>
        /// Certificate repositories come from Data.Certificate: user certificates, certificates,
        /// certificate templates with their attachment files, and the presented-lesson certificate.
        /// </summary>
        IUserCertificateRepository UserCertificateRepository { get; }
        ICertificateRepository CertificateRepository { get; }
        ICertificateTemplateAttachmentFileRepository CertificateTemplateAttachmentFileRepository { get; }
        ICertificateTemplateRepository CertificateTemplateRepository { get; }
        IPresentedLessonCertificateRepository PresentedLessonCertificateRepository { get; }
        /// <summary>
        /// MeetingGroup is a VirtualClass repository. RelatedChoice and OrderedChoice open the long
        /// Data.Exam block, which runs through AutoExamRepository.
        /// </summary>
        IMeetingGroupRepository MeetingGroupRepository { get; }
        IRelatedChoiceRepository RelatedChoiceRepository { get; }
        IOrderedChoiceRepository OrderedChoiceRepository { get; }
        /// <summary>
        /// The exam block covers the exam and its activity status, point, completion condition,
        /// participant status and time, questions, reset log, score and score log. It also holds
        /// the question types with their answers and the auto-exam repositories.
        /// MatrixSurveyChoice, placed inside it, comes from Data.Survey instead.
        /// </summary>
        IExamRepository ExamRepository { get; }
        IExamActivityStatusRepository ExamActivityStatusRepository { get; }
        IExamPointRepository ExamPointRepository { get; }
        IExamCompletionConditionRepository ExamCompletionConditionRepository { get; }
        IExamParticipantStatusRepository ExamParticipantStatusRepository { get; }
        IExamParticipantTimeRepository ExamParticipantTimeRepository { get; }
        IExamQuestionRepository ExamQuestionRepository { get; }
        IExamResetLogRepository ExamResetLogRepository { get; }
        IExamScoreRepository ExamScoreRepository { get; }
        IExamScoreLogRepository ExamScoreLogRepository { get; }
        IQuestionRepository QuestionRepository { get; }
        IDescriptiveQuestionRepository DescriptiveQuestionRepository { get; }
        IDescriptiveQuestionAnswerRepository DescriptiveQuestionAnswerRepository { get; }
        IDifficultyDegreeRepository DifficultyDegreeRepository { get; }
        IMultipleChoiceRepository MultipleChoiceRepository { get; }
        IMultipleChoiceAnswerRepository MultipleChoiceAnswerRepository { get; }
        IMatrixSurveyChoiceRepository MatrixSurveyChoiceRepository { get; }
        ISingleChoiceAnswerRepository SingleChoiceAnswerRepository { get; }
        ISingleChoiceRepository SingleChoiceRepository { get; }
        IQuestionStructureRepository QuestionStructureRepository { get; }
        /// <summary>
        /// The UserAutoExam repositories (multiple-choice, single-choice and descriptive answers,
        /// plus questions) sit beside AutoExamInfo and AutoExam, and all come from Data.Exam.
        /// </summary>
        IUserAutoExamMultipleChoiceAnswerRepository UserAutoExamMultipleChoiceAnswerRepository { get; }
        IUserAutoExamSingleChoiceAnswerRepository UserAutoExamSingleChoiceAnswerRepository { get; }
        IUserAutoExamDescriptiveQuestionAnswerRepository UserAutoExamDescriptiveQuestionAnswerRepository { get; }
        IUserAutoExamQuestionRepository UserAutoExamQuestionRepository { get; }
        IAutoExamInfoRepository AutoExamInfoRepository { get; }
        IAutoExamRepository AutoExamRepository { get; }
        /// <summary>
        /// These repositories all come from Data.Attachment: attachment activity status, file
        /// point, file score, the file, restrictions, and then content score, point, activity
        /// status and content attachment file.
        /// </summary>
        IAttachmentActivityStatusRepository AttachmentActivityStatusRepository { get; }
        IAttachmentFilePointRepository AttachmentFilePointRepository { get; }
        IAttachmentFileScoreRepository AttachmentFileScoreRepository { get; }
        IAttachmentFileRepository AttachmentFileRepository { get; }
        IAttachmentRestrictionRepository AttachmentRestrictionRepository { get; }
        IContentScoreRepository ContentScoreRepository { get; }
        IContentPointRepository ContentPointRepository { get; }
        IContentActivityStatusRepository ContentActivityStatusRepository { get; }
        IContentAttachmentFileRepository ContentAttachmentFileRepository { get; }
        /// <summary>
        /// Announcement and ClosedAnnouncement share Data.Announcement. Section and SectionDetail
        /// come from Data.LearningPath, with OnlineUsersHistory from Data.Membership placed between
        /// them and the SectionDetail* entries.
        /// </summary>
        IAnnouncementRepository AnnouncementRepository { get; }
        IClosedAnnouncementRepository ClosedAnnouncementRepository { get; }
        ISectionRepository SectionRepository { get; }
        ISectionDetailRepository SectionDetailRepository { get; }
        IOnlineUsersHistoryRepository OnlineUsersHistoryRepository { get; }
        /// <summary>
        /// Each SectionDetail* repository here comes from its own Data.LearningPath namespace:
        /// attachment file, exam, jump, meeting, practice, scorm and survey. The meeting entry
        /// alone also has activity status, completion condition, point, score and session
        /// repositories.
        /// </summary>
        ISectionDetailAttachmentFileRepository SectionDetailAttachmentFileRepository { get; }
        ISectionDetailExamRepository SectionDetailExamRepository { get; }
        ISectionDetailJumpRepository SectionDetailJumpRepository { get; }
        ISectionDetailMeetingActivityStatusRepository SectionDetailMeetingActivityStatusRepository { get; }
        ISectionDetailMeetingCompletionConditionRepository SectionDetailMeetingCompletionConditionRepository { get; }
        ISectionDetailMeetingPointRepository SectionDetailMeetingPointRepository { get; }
        ISectionDetailMeetingRepository SectionDetailMeetingRepository { get; }
        ISectionDetailMeetingScoreRepository SectionDetailMeetingScoreRepository { get; }
        ISectionDetailMeetingSessionRepository SectionDetailMeetingSessionRepository { get; }
        ISectionDetailPracticeRepository SectionDetailPracticeRepository { get; }
        ISectionDetailScormRepository SectionDetailScormRepository { get; }
        ISectionDetailSurveyRepository SectionDetailSurveyRepository { get; }
        /// <summary>
        /// ForumRepository opens the forum group. The Department repositories from Data.Department
        /// sit between it and the Post, Topic, PostView and PostLike repositories from Data.Forum.
        /// </summary>
        IForumRepository ForumRepository { get; }
        IDepartmentRepository DepartmentRepository { get; }
        IDepartmentCalendarRepository DepartmentCalendarRepository { get; }
        IDepartmentManagerRepository DepartmentManagerRepository { get; }
        IDepartmentVcRepository DepartmentVcRepository { get; }
        IUserDepartmentRepository UserDepartmentRepository { get; }
        IPostRepository PostRepository { get; }
        /// <summary>
        /// Topic has score log, score, point, completion condition and activity status
        /// repositories. PostDisLike and PostAttachmentFile from the same forum area are declared
        /// near the top with setters.
        /// </summary>
        ITopicScoreLogRepository TopicScoreLogRepository { get; }
        ITopicScoreRepository TopicScoreRepository { get; }
        ITopicPointRepository TopicPointRepository { get; }
        ITopicCompletionConditionRepository TopicCompletionConditionRepository { get; }
        ITopicActivityStatusRepository TopicActivityStatusRepository { get; }
        ITopicRepository TopicRepository { get; }
        IPostViewRepository PostViewRepository { get; }
        IPostLikeRepository PostLikeRepository { get; }
        IBadgeRepository BadgeRepository { get; }
        /// <summary>
        /// Language, LanguageBranch and Translation come from Data.Language, and Badge just above
        /// comes from Data.Gamification.
        /// </summary>
        ILanguageRepository LanguageRepository { get; }
        ILanguageBranchRepository LanguageBranchRepository { get; }
        ITranslationRepository TranslationRepository { get; }
        /// <summary>
        /// Practice repositories come from Data.Practice. Scoring is kept in PracticeAnswerScore
        /// and PracticeAnswerScoreLog, and both answers and answer feedback have their own
        /// attachment-file repositories.
        /// </summary>
        IPracticeRepository PracticeRepository { get; }
        IPracticeActivityStatusRepository PracticeActivityStatusRepository { get; }
        IPracticeAnswerRepository PracticeAnswerRepository { get; }
        IPracticeAnswerScoreLogRepository PracticeAnswerScoreLogRepository { get; }
        IPracticeAnswerScoreRepository PracticeAnswerScoreRepository { get; }
        IPracticeAnswerFeedBackRepository PracticeAnswerFeedBackRepository { get; }
        IPracticeAttachmentFileRepository PracticeAttachmentFileRepository { get; }
        IPracticeCompletionConditionRepository PracticeCompletionConditionRepository { get; }
        IPracticePointRepository PracticePointRepository { get; }
        IPracticeAnswerAttachmentFileRepository PracticeAnswerAttachmentFileRepository { get; }
        IPracticeAnswerFeedbackAttachmentFileRepository PracticeAnswerFeedbackAttachmentFileRepository { get; }
        /// <summary>
        /// CumulativeDynamicPay, Payment and TakeCourcePayment come from Data.Payment. Patch,
        /// ResourceKey with ResourceValue, and ProfileKey follow from Data.Patch, Data.Resource and
        /// Data.Membership.
        /// </summary>
        ICumulativeDynamicPayRepository CumulativeDynamicPayRepository { get; }
        IPaymentRepository PaymentRepository { get; }
        ITakeCourcePaymentRepository TakeCourcePaymentRepository { get; }
        IPatchRepository PatchRepository { get; }
        IResourceKeyRepository ResourceKeyRepository { get; }
        IResourceValueRepository ResourceValueRepository { get; }
        IProfileKeyRepository ProfileKeyRepository { get; }
        /// <summary>
        /// Survey repositories come from Data.Survey and include activity status, question, answer,
        /// point, score log and score. SurveyComment near the top and MatrixSurveyChoice in the
        /// exam block also come from namespaces under Data.Survey.
        /// </summary>
        ISurveyRepository SurveyRepository { get; }
        ISurveyActivityStatusRepository SurveyActivityStatusRepository { get; }
        ISurveyQuestionRepository SurveyQuestionRepository { get; }
        ISurveyAnswerRepository SurveyAnswerRepository { get; }
        ISurveyPointRepository SurveyPointRepository { get; }
        ISurveyScoreLogRepository SurveyScoreLogRepository { get; }
        ISurveyScoreRepository SurveyScoreRepository { get; }
        /// <summary>
        /// MeetingRepository is the IMeetingRepository for the VirtualClass Meeting model.
        /// FailedLoginAttempt and PersonFailedLogin come from Data.Membership, and
        /// PresentedLessonProgress comes from Data.LMS.
        /// </summary>
        IMeetingRepository MeetingRepository { get; }
        IFailedLoginAttemptRepository FailedLoginAttemptRepository { get; }
        IPersonFailedLoginRepository PersonFailedLoginRepository { get; }
        IPresentedLessonProgressRepository PresentedLessonProgressRepository { get; }
        /// <summary>
        /// EntityType, OrderTemplate and Template come from Data.Log and SqlManager from
        /// Data.SqlManager. The three session restriction repositories (time, agent, IP) come from
        /// Data.Security.
        /// </summary>
        IEntityTypeRepository EntityTypeRepository { get; }
        IOrderTemplateRepository OrderTemplateRepository { get; }
        ITemplateRepository TemplateRepository { get; }
        ISqlManagerRepository SqlManagerRepository { get; }
        ISessionTimeRestrictionRepository SessionTimeRestrictionRepository { get; }
        ISessionAgentRestrictionRepository SessionAgentRestrictionRepository { get; }
        ISessionIpRestrictionRepository SessionIpRestrictionRepository { get; }
        /// <summary>
        /// Definition, Setting, SettingGroup and SettingCategory share Data.Setting, and LessonType
        /// is an LMS repository.
        /// </summary>
        IDefinitionRepository DefinitionRepository { get; }
        ISettingRepository SettingRepository { get; }
        ISettingGroupRepository SettingGroupRepository { get; }
        ISettingCategoryRepository SettingCategoryRepository { get; }
        ILessonTypeRepository LessonTypeRepository { get; }
        /// <summary>
        /// SectionDetailProject, SectionDetailPrerequisite, UserEntranceStatus and
        /// SectionDetailTopic come from Data.LearningPath and extend the section-detail set
        /// declared earlier.
        /// </summary>
        ISectionDetailProjectRepository SectionDetailProjectRepository { get; }
        ISectionDetailPrerequisiteRepository SectionDetailPrerequisiteRepository { get; }
        IUserEntranceStatusRepository UserEntranceStatusRepository { get; }
        ISectionDetailTopicRepository SectionDetailTopicRepository { get; }
        /// <summary>
        /// Skyroom and Bralenex each have their own participant, department link and section-detail
        /// session/status repositories, in parallel with the Meeting ones.
        /// </summary>
        ISkyroomRepository SkyroomRepository { get; }
        ISkyroomParticipantRepository SkyroomParticipantRepository { get; }
        IDepartmentSkyroomRepository DepartmentSkyroomRepository { get; }
        ISectionDetailSkyroomActivityStatusRepository SectionDetailSkyroomActivityStatusRepository { get; }
        ISectionDetailSkyroomScoreRepository SectionDetailSkyroomScoreRepository { get; }
        ISectionDetailSkyroomSessionRepository SectionDetailSkyroomSessionRepository { get; }
        ISectionDetailSkyroomPointRepository SectionDetailSkyroomPointRepository { get; }
        /// <summary>
        /// PresentedLessonDepartment and SecondaryPresentedLessonDepartment both come from
        /// Data.Department.
        /// </summary>
        IPresentedLessonDepartmentRepository PresentedLessonDepartmentRepository { get; }
        ISecondaryPresentedLessonDepartmentRepository SecondaryPresentedLessonDepartmentRepository { get; }
        IBralenexRepository BralenexRepository { get; }
        IBralenexParticipantRepository BralenexParticipantRepository { get; }
        IDepartmentBralenexRepository DepartmentBralenexRepository { get; }
        ISectionDetailBralenexSessionRepository SectionDetailBralenexSessionRepository { get; }
        ISectionDetailBralenexActivityStatusRepository SectionDetailBralenexActivityStatusRepository { get; }
        ISectionDetailBralenexScoreRepository SectionDetailBralenexScoreRepository { get; }
        /// <summary>
        /// The BranchOperation active-timeline and disable repositories come from Data.LMS, and
        /// DisabledModule and Module come from Data.Basic. TakeCoursePrerequisite comes from
        /// Data.LMS, ExportType from Data.Export and Faq from Data.Faq.
        /// </summary>
        IBranchOperationActiveTimeLineRepository BranchOperationActiveTimeLineRepository { get; }
        IBranchOperationDisableRepository BranchOperationDisableRepository { get; }
        IDisabledModuleRepository DisabledModuleRepository { get; }
        IModuleRepository ModuleRepository { get; }
        ITakeCoursePrerequisiteRepository TakeCoursePrerequisiteRepository { get; }
        IExportTypeRepository ExportTypeRepository { get; }
        IFaqRepository FaqRepository { get; }
        /// <summary>
        /// Project repositories come from Data.Project: activity status, answers with attachment
        /// files and feedback, the project itself and its score.
        /// </summary>
        IProjectActivityStatusRepository ProjectActivityStatusRepository { get; }
        IProjectAnswerRepository ProjectAnswerRepository { get; }
        IProjectAnswerAttachmentFileRepository ProjectAnswerAttachmentFileRepository { get; }
        IProjectAnswerFeedBackRepository ProjectAnswerFeedBackRepository { get; }
        IProjectRepository ProjectRepository { get; }
        IProjectScoreRepository ProjectScoreRepository { get; }
    }
}
