/*
 * Collects one repository object per entity kind behind a single IUnitOfWork object, so code that
 * needs several repositories can take one dependency instead of many. The constructor receives
 * every repository as an argument and copies each into the property of the same name. After that
 * the object adds no logic: each property read returns the reference that was stored. The only
 * state is those references. All of them must be supplied at construction, and only seven
 * properties, which have public setters, can be replaced afterwards.
 */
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
using Data.Attachment.ContentActivityStatus;
using Data.Attachment.ContentAttachmentFile;
using Data.Attachment.ContentPoint;
using Data.Attachment.ContentScore;
using Data.Basic.City;
using Data.Basic.DisabledModule;
using Data.Basic.Module;
using Data.Basic.Province;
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
using Data.Exam.AutoExam;
using Data.Exam.AutoExamInfo;
using Data.Exam.DescriptiveQuestion;
using Data.Exam.DescriptiveQuestionAnswer;
using Data.Exam.DifficultyDegree;
using Data.Exam.Exam;
using Data.Exam.ExamActivityStatus;
using Data.Exam.ExamCompletionCondition;
using Data.Exam.ExamObjection;
using Data.Exam.ExamObjectionFeedBack;
using Data.Exam.ExamParticipantStatus;
using Data.Exam.ExamParticipantTime;
using Data.Exam.ExamPoint;
using Data.Exam.ExamQuestion;
using Data.Exam.ExamResetLog;
using Data.Exam.ExamScore;
using Data.Exam.ExamScoreLog;
using Data.Exam.MultipleChoice;
using Data.Exam.MultipleChoiceAnswer;
using Data.Exam.OrderedChoice;
using Data.Exam.Question;
using Data.Exam.QuestionStructure;
using Data.Exam.RelatedChoice;
using Data.Exam.SingleChoice;
using Data.Exam.SingleChoiceAnswer;
using Data.Exam.UserAutoExamDescriptiveQuestionAnswer;
using Data.Exam.UserAutoExamMultipleChoiceAnswer;
using Data.Exam.UserAutoExamQuestion;
using Data.Exam.UserAutoExamSingleChoiceAnswer;
using Data.Export.ExportType;
using Data.Faq;
using Data.Forum.Forum;
using Data.Forum.Post;
using Data.Forum.PostDisLike;
using Data.Forum.PostAttachmentFile;
using Data.Forum.PostLike;
using Data.Forum.PostView;
using Data.Forum.Topic;
using Data.Forum.TopicActivityStatus;
using Data.Forum.TopicCompletionCondition;
using Data.Forum.TopicPoint;
using Data.Forum.TopicScore;
using Data.Forum.TopicScoreLog;
using Data.Gamification.Badge;
using Data.Gamification.Component;
using Data.Gamification.Point;
using Data.H5P.H5P;
using Data.H5P.H5PActivityStatus;
using Data.H5P.H5PScore;
using Data.Language.Language;
using Data.Language.LanguageBranch;
using Data.Language.Translation;
using Data.LearningPath.Section;
using Data.LearningPath.SectionDetail;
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
using Data.LearningPath.SectionDetailPrerequisite;
using Data.LearningPath.SectionDetailScorm;
using Data.LearningPath.SectionDetailSurvey;
using Data.LearningPath.SectionDetailTopic;
using Data.LearningPath.UserEntranceStatus;
using Data.Log.ActivityLog;
using Data.Log.EntityType;
using Data.Log.OrderTemplate;
using Data.Log.Template;
using Data.LMS.Branch;
using Data.LMS.BranchOperationActiveTimeLine;
using Data.LMS.BranchOperationDisable;
using Data.LMS.Category;
using Data.LMS.Lesson;
using Data.LMS.LessonType;
using Data.LMS.PresentedLesson;
using Data.LMS.PresentedLessonActivity;
using Data.LMS.PresentedLessonActivityScore;
using Data.LMS.PresentedLessonActivityScoreLog;
using Data.LMS.PresentedLessonCalendar;
using Data.LMS.PresentedLessonCategory;
using Data.LMS.PresentedLessonLogo;
using Data.LMS.PresentedLessonPoint;
using Data.LMS.PresentedLessonProgress;
using Data.LMS.PresentedLessonScore;
using Data.LMS.PresentedLessonTag;
using Data.LMS.Tag;
using Data.LMS.TakeCourse;
using Data.LMS.TakeCoursePrerequisite;
using Data.LMS.Term;
using Data.LMS.UserTakeCourse;
using Data.Membership.AddAndDelete;
using Data.Membership.ExcelUser;
using Data.Membership.ExcelUserLesson;
using Data.Membership.FailedLoginAttempt;
using Data.Membership.OnlineUsersHistory;
using Data.Membership.Operation;
using Data.Membership.OtpCodeLog;
using Data.Membership.PersonFailedLogin;
using Data.Membership.ProfileKey;
using Data.Membership.Role;
using Data.Membership.RoleOperation;
using Data.Membership.RoleOperationTemplate;
using Data.Membership.User;
using Data.Membership.UserBranch;
using Data.Membership.UserConfirmation;
using Data.Membership.UserDetail;
using Data.Membership.UserGroup;
using Data.Membership.UserGroupMember;
using Data.Membership.UserInformation;
using Data.Membership.UserProfile;
using Data.Membership.UserRole;
using Data.Membership.UserStatus;
using Data.Membership.UserStatusType;
using Data.Message.Message;
using Data.Message.MessageAttachmentFile;
using Data.Message.MessageMessageTag;
using Data.Message.MessageSetting;
using Data.Message.MessageTag;
using Data.Message.UserRecipientMessageBox;
using Data.Message.UserSenderMessageBox;
using Data.Notification.Notification;
using Data.Notification.NotificationEntity;
using Data.Notification.NotificationReciever;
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
using Data.QA.QuestionAnswer;
using Data.QA.UserQuestion;
using Data.Resource.ResourceKey;
using Data.Resource.ResourceValue;
using Data.Scorm.Scorm;
using Data.Scorm.ScormActivityStatus;
using Data.Scorm.ScormPoint;
using Data.Scorm.ScormScore;
using Data.Security.SessionAgentRestriction;
using Data.Security.SessionIpRestriction;
using Data.Security.SessionTimeRestriction;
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
using Data.SqlManager.SqlManager;
using Data.Survey.MatrixSurveyChoice;
using Data.Survey.Survey;
using Data.Survey.SurveyActivityStatus;
using Data.Survey.SurveyAnswer;
using Data.Survey.SurveyComment;
using Data.Survey.SurveyPoint;
using Data.Survey.SurveyQuestion;
using Data.Survey.SurveyScore;
using Data.Survey.SurveyScoreLog;
using Data.Project.Project;
using Data.Project.ProjectActivityStatus;
using Data.LearningPath.SectionDetailProject;
using Data.Project.ProjectAnswer;
using Data.Project.ProjectAnswerAttachmentFile;
using Data.Project.ProjectAnswerFeedBack;
using Data.Project.ProjectScore;
using Data.VirtualClass.Meeting;
using Data.VirtualClass.MeetingGroup;
using Data.VirtualClass.MeetingParticipant;
using Data.Basic.Agent;
using Data.Basic.EmployeeType;
using Data.Basic.EducationalField;
using Data.Basic.CourseRequestReason;
using Data.Basic.UnnecessaryCourseReason;
using Data.Basic.EducationMethod;
using Data.Basic.EducationType;
using Data.Basic.EducationalCertificate;
using Data.Basic.CourseEssence;
using Data.Basic.CourseType;
using Data.Bralenex.DepartmentBralenex;
using Data.Bralenex.SectionDetailBralenexActivityStatus;
using Data.Bralenex.SectionDetailBralenexScore;
using Data.Bralenex.SectionDetailBralenexSession;
using Data.Bralenex.Bralenex;
using Data.Bralenex.BralenexParticipant;

namespace Data.UnitOfWork;

/// <summary>
/// Implements IUnitOfWork only through public properties; the class defines no methods of its own
/// beyond the constructor. If a member is added to IUnitOfWork, this class needs a public property
/// with the same name and type, or it stops compiling. Each property's type is an interface, so the
/// concrete repository behind it is decided entirely by whoever constructs this object.
/// </summary>
public class UnitOfWork : IUnitOfWork
{
    /// <summary>
    /// There are no overloads and no optional parameters, so creating the object needs an instance
    /// of every listed interface at once. The body has no null checks. A null argument is stored as
    /// is, and it fails only later, with a NullReferenceException, when a caller dereferences that
    /// property. Parameters are paired with properties by the assignments below, not by position.
    /// Reordering parameters therefore changes nothing inside the class, but any caller that passes
    /// arguments positionally must be updated to match.
    /// </summary>
    public UnitOfWork(IAnnouncementRepository announcementRepository, IPresentedLessonPointRepository presentedLessonPointRepository,
        IPresentedLessonProgressRepository presentedLessonProgressRepository, IClosedAnnouncementRepository closedAnnouncementRepository,
        IAttachmentActivityStatusRepository attachmentActivityStatusRepository, IAttachmentFileRepository attachmentFileRepository,
        IAttachmentFilePointRepository attachmentFilePointRepository, IAttachmentFileScoreRepository attachmentFileScoreRepository,
        IAttachmentMimeTypeRepository attachmentMimeTypeRepository, IAttachmentMimeTypeValidationRepository attachmentMimeTypeValidationRepository,
        IAttachmentRestrictionRepository attachmentRestrictionRepository, IContentRepository contentRepository,
        IContentActivityStatusRepository contentActivityStatusRepository, IContentAttachmentFileRepository contentAttachmentFileRepository,
        IContentPointRepository contentPointRepository, IContentScoreRepository contentScoreRepository, ICityRepository cityRepository,
        IDisabledModuleRepository disabledModuleRepository, IModuleRepository moduleRepository, IProvinceRepository provinceRepository,
        ICertificateRepository certificateRepository, ICertificateTemplateRepository certificateTemplateRepository,
        ICertificateTemplateAttachmentFileRepository certificateTemplateAttachmentFileRepository,
        IPresentedLessonCertificateRepository presentedLessonCertificateRepository, IUserCertificateRepository userCertificateRepository,
        IDepartmentRepository departmentRepository, IDepartmentCalendarRepository departmentCalendarRepository,
        IDepartmentManagerRepository departmentManagerRepository, IDepartmentVcRepository departmentVcRepository,
        IPresentedLessonDepartmentRepository presentedLessonDepartmentRepository,
        ISecondaryPresentedLessonDepartmentRepository secondaryPresentedLessonDepartmentRepository,
        IUserDepartmentRepository userDepartmentRepository, IAutoExamRepository autoExamRepository, IAutoExamInfoRepository autoExamInfoRepository,
        IDescriptiveQuestionRepository descriptiveQuestionRepository, IDescriptiveQuestionAnswerRepository descriptiveQuestionAnswerRepository,
        IDifficultyDegreeRepository difficultyDegreeRepository, IExamRepository examRepository, IExamActivityStatusRepository examActivityStatusRepository,
        IExamCompletionConditionRepository examCompletionConditionRepository, IExamParticipantStatusRepository examParticipantStatusRepository,
        IExamParticipantTimeRepository examParticipantTimeRepository, IExamPointRepository examPointRepository,
        IExamQuestionRepository examQuestionRepository, IExamResetLogRepository examResetLogRepository,
        IExamScoreRepository examScoreRepository, IExamScoreLogRepository examScoreLogRepository, IMultipleChoiceRepository multipleChoiceRepository,
        IMultipleChoiceAnswerRepository multipleChoiceAnswerRepository, IOrderedChoiceRepository orderedChoiceRepository,
        IQuestionRepository questionRepository, IQuestionStructureRepository questionStructureRepository,
        IRelatedChoiceRepository relatedChoiceRepository, ISingleChoiceRepository singleChoiceRepository,
        ISingleChoiceAnswerRepository singleChoiceAnswerRepository, IUserAutoExamDescriptiveQuestionAnswerRepository userAutoExamDescriptiveQuestionAnswerRepository,
        IUserAutoExamMultipleChoiceAnswerRepository userAutoExamMultipleChoiceAnswerRepository, IUserAutoExamQuestionRepository userAutoExamQuestionRepository,
        IUserAutoExamSingleChoiceAnswerRepository userAutoExamSingleChoiceAnswerRepository, IExportTypeRepository exportTypeRepository,
        IForumRepository forumRepository, IPostRepository postRepository, IPostLikeRepository postLikeRepository, IPostViewRepository postViewRepository,
        ITopicRepository topicRepository, ITopicActivityStatusRepository topicActivityStatusRepository,
        ITopicCompletionConditionRepository topicCompletionConditionRepository, ITopicPointRepository topicPointRepository,
        ITopicScoreRepository topicScoreRepository, ITopicScoreLogRepository topicScoreLogRepository, ILanguageRepository languageRepository,
        ILanguageBranchRepository languageBranchRepository, ITranslationRepository translationRepository, ISectionRepository sectionRepository,
        ISectionDetailRepository sectionDetailRepository, ISectionDetailAttachmentFileRepository sectionDetailAttachmentFileRepository,
        ISectionDetailExamRepository sectionDetailExamRepository, ISectionDetailJumpRepository sectionDetailJumpRepository,
        ISectionDetailMeetingRepository sectionDetailMeetingRepository, ISectionDetailMeetingActivityStatusRepository sectionDetailMeetingActivityStatusRepository,
        ISectionDetailMeetingCompletionConditionRepository sectionDetailMeetingCompletionConditionRepository,
        ISectionDetailMeetingPointRepository sectionDetailMeetingPointRepository, ISectionDetailMeetingScoreRepository sectionDetailMeetingScoreRepository,
        ISectionDetailMeetingSessionRepository sectionDetailMeetingSessionRepository, ISectionDetailPracticeRepository sectionDetailPracticeRepository,
        ISectionDetailPrerequisiteRepository sectionDetailPrerequisiteRepository, ISectionDetailScormRepository sectionDetailScormRepository,
        ISectionDetailSurveyRepository sectionDetailSurveyRepository, ISectionDetailTopicRepository sectionDetailTopicRepository, ISectionDetailProjectRepository sectionDetailProjectRepository,
        IUserEntranceStatusRepository userEntranceStatusRepository, IBranchRepository branchRepository, 
        IBranchOperationActiveTimeLineRepository branchOperationActiveTimeLineRepository, IBranchOperationDisableRepository branchOperationDisableRepository,
        ICategoryRepository categoryRepository, IBadgeRepository badgeRepository, ILessonRepository lessonRepository, 
        ILessonTypeRepository lessonTypeRepository, IPresentedLessonRepository presentedLessonRepository, IPresentedLessonActivityRepository presentedLessonActivityRepository,
        IPresentedLessonActivityScoreRepository presentedLessonActivityScoreRepository, IPresentedLessonActivityScoreLogRepository presentedLessonActivityScoreLogRepository,
        IPresentedLessonCalendarRepository presentedLessonCalendarRepository, IPresentedLessonCategoryRepository presentedLessonCategoryRepository,
        IPresentedLessonLogoRepository presentedLessonLogoRepository, IPresentedLessonScoreRepository presentedLessonScoreRepository,
        IPresentedLessonTagRepository presentedLessonTagRepository, ITagRepository tagRepository,
        ITakeCourseRepository takeCourseRepository, ITermRepository termRepository, IUserTakeCourseRepository userTakeCourseRepository,
        IAddAndDeleteRepository addAndDeleteRepository, IExcelUserRepository excelUserRepository, IExcelUserLessonRepository excelUserLessonRepository,
        IFailedLoginAttemptRepository failedLoginAttemptRepository, IOnlineUsersHistoryRepository onlineUsersHistoryRepository,
        IOperationRepository operationRepository, IPersonFailedLoginRepository personFailedLoginRepository, IProfileKeyRepository profileKeyRepository,
        IRoleRepository roleRepository, IRoleOperationRepository roleOperationRepository, IRoleOperationTemplateRepository roleOperationTemplateRepository,
        IUserRepository userRepository, IUserBranchRepository userBranchRepository, IUserConfirmationRepository userConfirmationRepository,
        IUserDetailRepository userDetailRepository, IUserGroupRepository userGroupRepository, IUserGroupMemberRepository userGroupMemberRepository,
        IUserInformationRepository userInformationRepository, IUserProfileRepository userProfileRepository, IUserRoleRepository userRoleRepository,
        IUserStatusRepository userStatusRepository, IUserStatusTypeRepository userStatusTypeRepository, IMessageRepository messageRepository,
        IMessageAttachmentFileRepository messageAttachmentFileRepository, IMessageMessageTagRepository messageMessageTagRepository,
        IMessageSettingRepository messageSettingRepository, IMessageTagRepository messageTagRepository,
        IUserRecipientMessageBoxRepository userRecipientMessageBoxRepository, IUserSenderMessageBoxRepository userSenderMessageBoxRepository,
        INotificationRepository notificationRepository, INotificationEntityRepository notificationEntityRepository,
        INotificationRecieverRepository notificationRecieverRepository, IPatchRepository patchRepository,
        ICumulativeDynamicPayRepository cumulativeDynamicPayRepository, IPaymentRepository paymentRepository,
        ITakeCourcePaymentRepository takeCourcePaymentRepository, IPracticeRepository practiceRepository,
        IPracticeActivityStatusRepository practiceActivityStatusRepository, IPracticeAnswerRepository practiceAnswerRepository,
        IPracticeAnswerAttachmentFileRepository practiceAnswerAttachmentFileRepository, IPracticeAnswerFeedBackRepository practiceAnswerFeedBackRepository,
        IPracticeAnswerFeedbackAttachmentFileRepository practiceAnswerFeedbackAttachmentFileRepository, IPracticeAnswerScoreRepository practiceAnswerScoreRepository,
        IPracticeAnswerScoreLogRepository practiceAnswerScoreLogRepository, IPracticeAttachmentFileRepository practiceAttachmentFileRepository,
        IPracticeCompletionConditionRepository practiceCompletionConditionRepository, IPracticePointRepository practicePointRepository,
        IResourceKeyRepository resourceKeyRepository, IResourceValueRepository resourceValueRepository,
        IScormRepository scormRepository, IScormActivityStatusRepository scormActivityStatusRepository,
        IScormPointRepository scormPointRepository, IScormScoreRepository scormScoreRepository,
        ISessionAgentRestrictionRepository sessionAgentRestrictionRepository, ISessionIpRestrictionRepository sessionIpRestrictionRepository,
        ISessionTimeRestrictionRepository sessionTimeRestrictionRepository, IDefinitionRepository definitionRepository,
        ISettingRepository settingRepository, ISettingCategoryRepository settingCategoryRepository,
        ISettingGroupRepository settingGroupRepository, IDepartmentSkyroomRepository departmentSkyroomRepository,
        ISectionDetailSkyroomActivityStatusRepository sectionDetailSkyroomActivityStatusRepository, ISectionDetailSkyroomPointRepository sectionDetailSkyroomPointRepository,
        ISectionDetailSkyroomScoreRepository sectionDetailSkyroomScoreRepository, ISectionDetailSkyroomSessionRepository sectionDetailSkyroomSessionRepository,
        ISkyroomRepository skyroomRepository, ISkyroomParticipantRepository skyroomParticipantRepository, IMatrixSurveyChoiceRepository matrixSurveyChoiceRepository,
        ISurveyRepository surveyRepository, ISurveyActivityStatusRepository surveyActivityStatusRepository,
        ISurveyAnswerRepository surveyAnswerRepository, ISurveyPointRepository surveyPointRepository,
        ISurveyQuestionRepository surveyQuestionRepository, ISurveyScoreRepository surveyScoreRepository, ISurveyScoreLogRepository surveyScoreLogRepository,
        IMeetingRepository meetingRepository, IMeetingGroupRepository meetingGroupRepository, IMeetingParticipantRepository meetingParticipantRepository,
        ITakeCoursePrerequisiteRepository takeCoursePrerequisiteRepository, IH5PRepository h5PRepository, IFaqRepository faqRepository,
        IH5PActivityStatusRepository h5PActivityStatusRepository, IH5PScoreRepository h5PScoreRepository, IEntityTypeRepository entityTypeRepository,
        IOrderTemplateRepository orderTemplateRepository, ITemplateRepository templateRepository, IActivityLogRepository activityLogRepository,
        ISqlManagerRepository sqlManagerRepository, IProjectActivityStatusRepository projectActivityStatusRepository,
        IProjectAnswerRepository projectAnswerRepository, IProjectAnswerAttachmentFileRepository projectAnswerAttachmentFileRepository,
        IProjectAnswerFeedBackRepository projectAnswerFeedBackRepository, IProjectScoreRepository projectScoreRepository, IProjectRepository projectRepository,
        IPostDisLikeRepository postDisLikeRepository, IPostAttachmentFileRepository postAttachmentFileRepository,
        IUserQuestionRepository userQuestionRepository, IQuestionAnswerRepository questionAnswerRepository, IExamObjectionRepository examObjectionRepository,
        IExamObjectionFeedBackRepository examObjectionFeedBackRepository, IOtpCodeLogRepository otpCodeLogRepository, IComponentRepository componentRepository,
        IPointRepository pointRepository, ISurveyCommentRepository surveyCommentRepository, IAgentRepository agentRepository, 
        IEmployeeTypeRepository employeeTypeRepository, IEducationalFieldRepository educationalFieldRepository, 
        ICourseRequestReasonRepository courseRequestReasonRepository, IUnnecessaryCourseReasonRepository unnecessaryCourseReasonRepository, 
        IEducationMethodRepository educationMethodRepository, IEducationTypeRepository educationTypeRepository, 
        IEducationalCertificateRepository educationalCertificateRepository, ICourseEssenceRepository courseEssenceRepository, 
        ICourseTypeRepository courseTypeRepository, IDepartmentBralenexRepository departmentBralenexRepository,
        ISectionDetailBralenexActivityStatusRepository sectionDetailBralenexActivityStatusRepository, ISectionDetailBralenexScoreRepository SsectionDetailBralenexScoreRepository,
        ISectionDetailBralenexSessionRepository sectionDetailBralenexSessionRepository, IBralenexRepository bralenexRepository, IBralenexParticipantRepository bralenexParticipantRepository)
    {
        // Each assignment copies one argument into its same-named property, in parameter-list
        // order rather than property-declaration order. That makes it easy to check, side by side,
        // that every parameter is used. A parameter left without an assignment still compiles, but
        // its property then stays null for the life of the object, because get-only properties
        // cannot be set anywhere else.
        AnnouncementRepository = announcementRepository;
        // The presented-lesson point and progress repositories come early in the parameter list,
        // while their properties are declared far below. Because pairing is by name, where they
        // appear in either list does not affect the result.
        PresentedLessonPointRepository = presentedLessonPointRepository;
        PresentedLessonProgressRepository = presentedLessonProgressRepository;
        ClosedAnnouncementRepository = closedAnnouncementRepository;
        // Attachment repositories are assigned as one run. Each is a separate argument, so
        // changing one of them never affects the others stored here.
        AttachmentActivityStatusRepository = attachmentActivityStatusRepository;
        AttachmentFileRepository = attachmentFileRepository;
        AttachmentFilePointRepository = attachmentFilePointRepository;
        AttachmentFileScoreRepository = attachmentFileScoreRepository;
        AttachmentMimeTypeRepository = attachmentMimeTypeRepository;
        AttachmentMimeTypeValidationRepository = attachmentMimeTypeValidationRepository;
        AttachmentRestrictionRepository = attachmentRestrictionRepository;
        // Content repositories follow the attachment run. The content attachment file repository
        // is its own argument and is not derived from the attachment file repository stored above.
        ContentRepository = contentRepository;
        ContentActivityStatusRepository = contentActivityStatusRepository;
        ContentAttachmentFileRepository = contentAttachmentFileRepository;
        ContentPointRepository = contentPointRepository;
        ContentScoreRepository = contentScoreRepository;
        // Basic reference-data repositories: city, disabled module, module and province. They are
        // stored without any link to one another.
        CityRepository = cityRepository;
        DisabledModuleRepository = disabledModuleRepository;
        ModuleRepository = moduleRepository;
        ProvinceRepository = provinceRepository;
        // Certificate repositories, including the per-lesson and per-user certificate links. Each
        // is stored independently of the templates repository.
        CertificateRepository = certificateRepository;
        CertificateTemplateRepository = certificateTemplateRepository;
        CertificateTemplateAttachmentFileRepository = certificateTemplateAttachmentFileRepository;
        PresentedLessonCertificateRepository = presentedLessonCertificateRepository;
        UserCertificateRepository = userCertificateRepository;
        // Department repositories, including the department links of primary and secondary
        // presented lessons and of users. Each is a separate constructor argument.
        DepartmentRepository = departmentRepository;
        DepartmentCalendarRepository = departmentCalendarRepository;
        DepartmentManagerRepository = departmentManagerRepository;
        DepartmentVcRepository = departmentVcRepository;
        PresentedLessonDepartmentRepository = presentedLessonDepartmentRepository;
        SecondaryPresentedLessonDepartmentRepository = secondaryPresentedLessonDepartmentRepository;
        UserDepartmentRepository = userDepartmentRepository;
        // Start of the exam run, the largest group in the constructor. Adding another exam-related
        // repository takes one new parameter, one assignment here, one property below and the
        // matching IUnitOfWork member. If any of the four is missing, the code either fails to
        // compile or leaves the property null.
        AutoExamRepository = autoExamRepository;
        AutoExamInfoRepository = autoExamInfoRepository;
        DescriptiveQuestionRepository = descriptiveQuestionRepository;
        DescriptiveQuestionAnswerRepository = descriptiveQuestionAnswerRepository;
        DifficultyDegreeRepository = difficultyDegreeRepository;
        ExamRepository = examRepository;
        ExamActivityStatusRepository = examActivityStatusRepository;
        ExamCompletionConditionRepository = examCompletionConditionRepository;
        ExamParticipantStatusRepository = examParticipantStatusRepository;
        ExamParticipantTimeRepository = examParticipantTimeRepository;
        ExamPointRepository = examPointRepository;
        ExamQuestionRepository = examQuestionRepository;
        ExamResetLogRepository = examResetLogRepository;
        ExamScoreRepository = examScoreRepository;
        ExamScoreLogRepository = examScoreLogRepository;
        // Choice and question repositories for the several question shapes. They are stored side
        // by side, with no shared object between them.
        MultipleChoiceRepository = multipleChoiceRepository;
        MultipleChoiceAnswerRepository = multipleChoiceAnswerRepository;
        OrderedChoiceRepository = orderedChoiceRepository;
        QuestionRepository = questionRepository;
        QuestionStructureRepository = questionStructureRepository;
        RelatedChoiceRepository = relatedChoiceRepository;
        SingleChoiceRepository = singleChoiceRepository;
        SingleChoiceAnswerRepository = singleChoiceAnswerRepository;
        // Repositories for a user's automatic-exam questions and answers, one per answer kind.
        // They are separate from the non-user answer repositories assigned above.
        UserAutoExamDescriptiveQuestionAnswerRepository = userAutoExamDescriptiveQuestionAnswerRepository;
        UserAutoExamMultipleChoiceAnswerRepository = userAutoExamMultipleChoiceAnswerRepository;
        UserAutoExamQuestionRepository = userAutoExamQuestionRepository;
        UserAutoExamSingleChoiceAnswerRepository = userAutoExamSingleChoiceAnswerRepository;
        // The export type repository sits alone between the exam and forum runs.
        ExportTypeRepository = exportTypeRepository;
        // Forum, post, like and view repositories. The post dislike and post attachment
        // repositories are assigned much later, near the end of the constructor, and they back
        // settable properties, unlike these.
        ForumRepository = forumRepository;
        PostRepository = postRepository;
        PostLikeRepository = postLikeRepository;
        PostViewRepository = postViewRepository;
        // Topic repositories, including completion condition, point, score and score log.
        TopicRepository = topicRepository;
        TopicActivityStatusRepository = topicActivityStatusRepository;
        TopicCompletionConditionRepository = topicCompletionConditionRepository;
        TopicPointRepository = topicPointRepository;
        TopicScoreRepository = topicScoreRepository;
        TopicScoreLogRepository = topicScoreLogRepository;
        // Language, language branch and translation repositories.
        LanguageRepository = languageRepository;
        LanguageBranchRepository = languageBranchRepository;
        TranslationRepository = translationRepository;
        // Learning-path section and section-detail repositories. Each kind of section-detail link
        // gets its own argument here.
        SectionRepository = sectionRepository;
        SectionDetailRepository = sectionDetailRepository;
        SectionDetailAttachmentFileRepository = sectionDetailAttachmentFileRepository;
        SectionDetailExamRepository = sectionDetailExamRepository;
        SectionDetailJumpRepository = sectionDetailJumpRepository;
        // Section-detail meeting repositories form a sub-run with activity status, completion
        // condition, point, score and session.
        SectionDetailMeetingRepository = sectionDetailMeetingRepository;
        SectionDetailMeetingActivityStatusRepository = sectionDetailMeetingActivityStatusRepository;
        SectionDetailMeetingCompletionConditionRepository = sectionDetailMeetingCompletionConditionRepository;
        SectionDetailMeetingPointRepository = sectionDetailMeetingPointRepository;
        SectionDetailMeetingScoreRepository = sectionDetailMeetingScoreRepository;
        SectionDetailMeetingSessionRepository = sectionDetailMeetingSessionRepository;
        SectionDetailPracticeRepository = sectionDetailPracticeRepository;
        SectionDetailPrerequisiteRepository = sectionDetailPrerequisiteRepository;
        SectionDetailScormRepository = sectionDetailScormRepository;
        SectionDetailSurveyRepository = sectionDetailSurveyRepository;
        SectionDetailTopicRepository = sectionDetailTopicRepository;
        // The section-detail project repository comes last in its parameter line and is assigned
        // here, yet its property is declared beside the project repositories near the end. Pairing
        // by name keeps this consistent.
        SectionDetailProjectRepository = sectionDetailProjectRepository;
        // User entrance status closes the learning-path run.
        UserEntranceStatusRepository = userEntranceStatusRepository;
        // Branch repositories, including operation timeline and operation disable.
        BranchRepository = branchRepository;
        BranchOperationActiveTimeLineRepository = branchOperationActiveTimeLineRepository;
        BranchOperationDisableRepository = branchOperationDisableRepository;
        // The badge repository is imported from the gamification namespace but passed and assigned
        // inside this run. Placement has no effect because each line writes only its own property.
        CategoryRepository = categoryRepository;
        BadgeRepository = badgeRepository;
        // Lesson and presented-lesson repositories. Each presented-lesson sub-entity, such as
        // activity, activity score and score log, calendar, category, logo, score and tag, is a
        // distinct argument.
        LessonRepository = lessonRepository;
        LessonTypeRepository = lessonTypeRepository;
        PresentedLessonRepository = presentedLessonRepository;
        PresentedLessonActivityRepository = presentedLessonActivityRepository;
        PresentedLessonActivityScoreRepository = presentedLessonActivityScoreRepository;
        PresentedLessonActivityScoreLogRepository = presentedLessonActivityScoreLogRepository;
        PresentedLessonCalendarRepository = presentedLessonCalendarRepository;
        PresentedLessonCategoryRepository = presentedLessonCategoryRepository;
        PresentedLessonLogoRepository = presentedLessonLogoRepository;
        PresentedLessonScoreRepository = presentedLessonScoreRepository;
        PresentedLessonTagRepository = presentedLessonTagRepository;
        // Tag, take-course, term and user take-course repositories end the run that started with
        // branches.
        TagRepository = tagRepository;
        TakeCourseRepository = takeCourseRepository;
        TermRepository = termRepository;
        UserTakeCourseRepository = userTakeCourseRepository;
        // Membership repositories begin with bulk-user entries and login history. These are
        // independent of the user repository assigned a few lines below.
        AddAndDeleteRepository = addAndDeleteRepository;
        ExcelUserRepository = excelUserRepository;
        ExcelUserLessonRepository = excelUserLessonRepository;
        FailedLoginAttemptRepository = failedLoginAttemptRepository;
        OnlineUsersHistoryRepository = onlineUsersHistoryRepository;
        OperationRepository = operationRepository;
        PersonFailedLoginRepository = personFailedLoginRepository;
        ProfileKeyRepository = profileKeyRepository;
        // Role and role operation repositories, including the role operation template repository.
        RoleRepository = roleRepository;
        RoleOperationRepository = roleOperationRepository;
        RoleOperationTemplateRepository = roleOperationTemplateRepository;
        // User repository and its satellites: branch, confirmation, detail, group, group member,
        // information, profile, role, status and status type. Each is a separate reference.
        UserRepository = userRepository;
        UserBranchRepository = userBranchRepository;
        UserConfirmationRepository = userConfirmationRepository;
        UserDetailRepository = userDetailRepository;
        UserGroupRepository = userGroupRepository;
        UserGroupMemberRepository = userGroupMemberRepository;
        UserInformationRepository = userInformationRepository;
        UserProfileRepository = userProfileRepository;
        UserRoleRepository = userRoleRepository;
        UserStatusRepository = userStatusRepository;
        UserStatusTypeRepository = userStatusTypeRepository;
        // Message repositories and the per-user recipient and sender box repositories.
        MessageRepository = messageRepository;
        MessageAttachmentFileRepository = messageAttachmentFileRepository;
        MessageMessageTagRepository = messageMessageTagRepository;
        MessageSettingRepository = messageSettingRepository;
        MessageTagRepository = messageTagRepository;
        UserRecipientMessageBoxRepository = userRecipientMessageBoxRepository;
        UserSenderMessageBoxRepository = userSenderMessageBoxRepository;
        // Notification, notification entity and notification receiver repositories.
        NotificationRepository = notificationRepository;
        NotificationEntityRepository = notificationEntityRepository;
        NotificationRecieverRepository = notificationRecieverRepository;
        // The patch repository is stored alone.
        PatchRepository = patchRepository;
        // Payment repositories. The names are kept exactly as the interfaces declare them, because
        // a property name must match its IUnitOfWork member.
        CumulativeDynamicPayRepository = cumulativeDynamicPayRepository;
        PaymentRepository = paymentRepository;
        TakeCourcePaymentRepository = takeCourcePaymentRepository;
        // Practice repositories, from the practice itself through answers, feedback, attachments,
        // scores, completion condition and point.
        PracticeRepository = practiceRepository;
        PracticeActivityStatusRepository = practiceActivityStatusRepository;
        PracticeAnswerRepository = practiceAnswerRepository;
        PracticeAnswerAttachmentFileRepository = practiceAnswerAttachmentFileRepository;
        PracticeAnswerFeedBackRepository = practiceAnswerFeedBackRepository;
        PracticeAnswerFeedbackAttachmentFileRepository = practiceAnswerFeedbackAttachmentFileRepository;
        PracticeAnswerScoreRepository = practiceAnswerScoreRepository;
        PracticeAnswerScoreLogRepository = practiceAnswerScoreLogRepository;
        PracticeAttachmentFileRepository = practiceAttachmentFileRepository;
        PracticeCompletionConditionRepository = practiceCompletionConditionRepository;
        PracticePointRepository = practicePointRepository;
        // Resource key and resource value repositories, stored as two independent references.
        ResourceKeyRepository = resourceKeyRepository;
        ResourceValueRepository = resourceValueRepository;
        // Scorm repositories: the main one, activity status, point and score.
        ScormRepository = scormRepository;
        ScormActivityStatusRepository = scormActivityStatusRepository;
        ScormPointRepository = scormPointRepository;
        ScormScoreRepository = scormScoreRepository;
        // Session restriction repositories for agent, IP and time.
        SessionAgentRestrictionRepository = sessionAgentRestrictionRepository;
        SessionIpRestrictionRepository = sessionIpRestrictionRepository;
        SessionTimeRestrictionRepository = sessionTimeRestrictionRepository;
        // Definition and setting repositories, including category and group.
        DefinitionRepository = definitionRepository;
        SettingRepository = settingRepository;
        SettingCategoryRepository = settingCategoryRepository;
        SettingGroupRepository = settingGroupRepository;
        // Skyroom repositories, covering department, section-detail activity status, point, score,
        // session, and participants.
        DepartmentSkyroomRepository = departmentSkyroomRepository;
        SectionDetailSkyroomActivityStatusRepository = sectionDetailSkyroomActivityStatusRepository;
        SectionDetailSkyroomPointRepository = sectionDetailSkyroomPointRepository;
        SectionDetailSkyroomScoreRepository = sectionDetailSkyroomScoreRepository;
        SectionDetailSkyroomSessionRepository = sectionDetailSkyroomSessionRepository;
        SkyroomRepository = skyroomRepository;
        SkyroomParticipantRepository = skyroomParticipantRepository;
        // Survey repositories. The survey comment repository is assigned separately further down.
        MatrixSurveyChoiceRepository = matrixSurveyChoiceRepository;
        SurveyRepository = surveyRepository;
        SurveyActivityStatusRepository = surveyActivityStatusRepository;
        SurveyAnswerRepository = surveyAnswerRepository;
        SurveyPointRepository = surveyPointRepository;
        SurveyQuestionRepository = surveyQuestionRepository;
        SurveyScoreRepository = surveyScoreRepository;
        SurveyScoreLogRepository = surveyScoreLogRepository;
        // Meeting, meeting group and meeting participant repositories.
        MeetingRepository = meetingRepository;
        MeetingGroupRepository = meetingGroupRepository;
        MeetingParticipantRepository = meetingParticipantRepository;
        // The take-course prerequisite repository is passed near the end of the parameter list,
        // apart from the other take-course repositories.
        TakeCoursePrerequisiteRepository = takeCoursePrerequisiteRepository;
        // H5P and H5P activity status assignments. The H5P score repository is also assigned among
        // these, although its property is declared among the section-detail properties.
        H5PRepository = h5PRepository;
        H5PActivityStatusRepository = h5PActivityStatusRepository;
        H5PScoreRepository = h5PScoreRepository;
        // Log-related repositories: entity type, order template and template.
        EntityTypeRepository = entityTypeRepository;
        OrderTemplateRepository = orderTemplateRepository;
        TemplateRepository = templateRepository;
        // The SQL manager repository is assigned before the activity log repository, although the
        // parameters come in the opposite order. The two writes are independent, so their order
        // has no effect.
        SqlManagerRepository = sqlManagerRepository;
        ActivityLogRepository = activityLogRepository;
        // The FAQ repository is passed midway through the parameter list but assigned here. Only
        // its presence matters, not its position.
        FaqRepository = faqRepository;
        // Project repositories. The main project repository is assigned last in this run, matching
        // its place in the parameter list.
        ProjectActivityStatusRepository = projectActivityStatusRepository;
        ProjectAnswerRepository = projectAnswerRepository;
        ProjectAnswerAttachmentFileRepository = projectAnswerAttachmentFileRepository;
        ProjectAnswerFeedBackRepository = projectAnswerFeedBackRepository;
        ProjectScoreRepository = projectScoreRepository;
        ProjectRepository = projectRepository;
        // From here to the OTP code log, the assignments fill the seven properties that also have
        // public setters. Values stored here can therefore be replaced later by code that holds
        // this object, and later reads return the replacement.
        PostDisLikeRepository = postDisLikeRepository;
        PostAttachmentFileRepository = postAttachmentFileRepository;
        UserQuestionRepository = userQuestionRepository;
        QuestionAnswerRepository = questionAnswerRepository;
        // Exam objection and objection feedback repositories are kept apart from the main exam run
        // and are also settable.
        ExamObjectionRepository = examObjectionRepository;
        ExamObjectionFeedBackRepository = examObjectionFeedBackRepository;
        // The OTP code log repository is the last of the settable properties to be initialised.
        OtpCodeLogRepository = otpCodeLogRepository;
        // Gamification component and point repositories, stored next to the survey comment
        // repository.
        ComponentRepository = componentRepository;
        PointRepository = pointRepository;
        SurveyCommentRepository = surveyCommentRepository;
        // Basic reference repositories, from agent through course type, each a separate argument
        // with no dependency on the others.
        AgentRepository = agentRepository;
        EmployeeTypeRepository = employeeTypeRepository;
        EducationalFieldRepository = educationalFieldRepository;
        CourseRequestReasonRepository = courseRequestReasonRepository;
        UnnecessaryCourseReasonRepository = unnecessaryCourseReasonRepository;
        EducationMethodRepository = educationMethodRepository;
        EducationTypeRepository = educationTypeRepository;
        EducationalCertificateRepository = educationalCertificateRepository;
        CourseEssenceRepository = courseEssenceRepository;
        CourseTypeRepository = courseTypeRepository;
        // Bralenex repositories, covering department, section-detail activity status, score and
        // session, plus the main and participant repositories.
        DepartmentBralenexRepository = departmentBralenexRepository;
        SectionDetailBralenexActivityStatusRepository = sectionDetailBralenexActivityStatusRepository;
        // The parameter name has a doubled leading S but is assigned to the correctly named
        // property. A rename of this parameter must update this line as well.
        SectionDetailBralenexScoreRepository = SsectionDetailBralenexScoreRepository;
        SectionDetailBralenexSessionRepository = sectionDetailBralenexSessionRepository;
        BralenexRepository = bralenexRepository;
        // This is the last assignment. Once the constructor returns, only the seven settable
        // properties can change, and every other property keeps the reference stored above.
        BralenexParticipantRepository = bralenexParticipantRepository;
    }

    /// <summary>
    /// Get-only auto-properties can be assigned only inside the constructor. Each of them therefore
    /// returns the same reference on every read for as long as this object exists.
    /// </summary>
    public IAnnouncementRepository AnnouncementRepository { get; }
    public IClosedAnnouncementRepository ClosedAnnouncementRepository { get; }
    public IAttachmentActivityStatusRepository AttachmentActivityStatusRepository { get; }
    public IAttachmentFileRepository AttachmentFileRepository { get; }
    public IAttachmentFilePointRepository AttachmentFilePointRepository { get; }
    public IAttachmentFileScoreRepository AttachmentFileScoreRepository { get; }
    public IAttachmentMimeTypeRepository AttachmentMimeTypeRepository { get; }
    public IAttachmentMimeTypeValidationRepository AttachmentMimeTypeValidationRepository { get; }
    public IAttachmentRestrictionRepository AttachmentRestrictionRepository { get; }
    public IContentRepository ContentRepository { get; }
    /// <summary>
    /// The FAQ property is declared among the content properties, though it comes from its own
    /// namespace. Declaration order has no effect on behaviour or on how it matches the interface.
    /// </summary>
    public IFaqRepository FaqRepository { get; }
    public IContentActivityStatusRepository ContentActivityStatusRepository { get; }
    public IContentAttachmentFileRepository ContentAttachmentFileRepository { get; }
    public IContentPointRepository ContentPointRepository { get; }
    public IContentScoreRepository ContentScoreRepository { get; }
    /// <summary>
    /// Basic reference-data properties, each returning the argument stored for it at construction.
    /// </summary>
    public ICityRepository CityRepository { get; }
    public IDisabledModuleRepository DisabledModuleRepository { get; }
    public IModuleRepository ModuleRepository { get; }
    public IProvinceRepository ProvinceRepository { get; }
    /// <summary>
    /// Certificate properties. Reading one never touches the others, because each is a separate
    /// stored reference.
    /// </summary>
    public ICertificateRepository CertificateRepository { get; }
    public ICertificateTemplateRepository CertificateTemplateRepository { get; }
    public ICertificateTemplateAttachmentFileRepository CertificateTemplateAttachmentFileRepository { get; }
    public IPresentedLessonCertificateRepository PresentedLessonCertificateRepository { get; }
    public IUserCertificateRepository UserCertificateRepository { get; }
    /// <summary>
    /// Department properties, including the presented-lesson and user department links.
    /// </summary>
    public IDepartmentRepository DepartmentRepository { get; }
    public IDepartmentCalendarRepository DepartmentCalendarRepository { get; }
    public IDepartmentManagerRepository DepartmentManagerRepository { get; }
    public IDepartmentVcRepository DepartmentVcRepository { get; }
    public IPresentedLessonDepartmentRepository PresentedLessonDepartmentRepository { get; }
    public ISecondaryPresentedLessonDepartmentRepository SecondaryPresentedLessonDepartmentRepository { get; }
    public IUserDepartmentRepository UserDepartmentRepository { get; }
    /// <summary>
    /// Exam properties, covering automatic exams, questions, answers, scores, logs and per-user
    /// answers. They are read-only after construction.
    /// </summary>
    public IAutoExamRepository AutoExamRepository { get; }
    public IAutoExamInfoRepository AutoExamInfoRepository { get; }
    public IDescriptiveQuestionRepository DescriptiveQuestionRepository { get; }
    public IDescriptiveQuestionAnswerRepository DescriptiveQuestionAnswerRepository { get; }
    public IDifficultyDegreeRepository DifficultyDegreeRepository { get; }
    public IExamRepository ExamRepository { get; }
    public IExamActivityStatusRepository ExamActivityStatusRepository { get; }
    public IExamCompletionConditionRepository ExamCompletionConditionRepository { get; }
    public IExamParticipantStatusRepository ExamParticipantStatusRepository { get; }
    public IExamParticipantTimeRepository ExamParticipantTimeRepository { get; }
    public IExamPointRepository ExamPointRepository { get; }
    public IExamQuestionRepository ExamQuestionRepository { get; }
    public IExamResetLogRepository ExamResetLogRepository { get; }
    public IExamScoreRepository ExamScoreRepository { get; }
    public IExamScoreLogRepository ExamScoreLogRepository { get; }
    public IMultipleChoiceRepository MultipleChoiceRepository { get; }
    public IMultipleChoiceAnswerRepository MultipleChoiceAnswerRepository { get; }
    public IOrderedChoiceRepository OrderedChoiceRepository { get; }
    public IQuestionRepository QuestionRepository { get; }
    public IQuestionStructureRepository QuestionStructureRepository { get; }
    public IRelatedChoiceRepository RelatedChoiceRepository { get; }
    public ISingleChoiceRepository SingleChoiceRepository { get; }
    public ISingleChoiceAnswerRepository SingleChoiceAnswerRepository { get; }
    public IUserAutoExamDescriptiveQuestionAnswerRepository UserAutoExamDescriptiveQuestionAnswerRepository { get; }
    public IUserAutoExamMultipleChoiceAnswerRepository UserAutoExamMultipleChoiceAnswerRepository { get; }
    public IUserAutoExamQuestionRepository UserAutoExamQuestionRepository { get; }
    public IUserAutoExamSingleChoiceAnswerRepository UserAutoExamSingleChoiceAnswerRepository { get; }
    /// <summary>
    /// The export type property stands alone between the exam and forum properties.
    /// </summary>
    public IExportTypeRepository ExportTypeRepository { get; }
    /// <summary>
    /// Forum and topic properties. The dislike and attachment properties for posts are declared
    /// near the end with setters.
    /// </summary>
    public IForumRepository ForumRepository { get; }
    public IPostRepository PostRepository { get; }
    public IPostLikeRepository PostLikeRepository { get; }
    public IPostViewRepository PostViewRepository { get; }
    public ITopicRepository TopicRepository { get; }
    public ITopicActivityStatusRepository TopicActivityStatusRepository { get; }
    public ITopicCompletionConditionRepository TopicCompletionConditionRepository { get; }
    public ITopicPointRepository TopicPointRepository { get; }
    public ITopicScoreRepository TopicScoreRepository { get; }
    public ITopicScoreLogRepository TopicScoreLogRepository { get; }
    /// <summary>
    /// Language properties.
    /// </summary>
    public ILanguageRepository LanguageRepository { get; }
    public ILanguageBranchRepository LanguageBranchRepository { get; }
    public ITranslationRepository TranslationRepository { get; }
    /// <summary>
    /// Section and section-detail properties for learning paths.
    /// </summary>
    public ISectionRepository SectionRepository { get; }
    public ISectionDetailRepository SectionDetailRepository { get; }
    /// <summary>
    /// The H5P score property sits among the section-detail properties, while the other two H5P
    /// properties are declared near the end. Name and type, not position, are what must match
    /// IUnitOfWork.
    /// </summary>
    public IH5PScoreRepository H5PScoreRepository { get; }
    public ISectionDetailAttachmentFileRepository SectionDetailAttachmentFileRepository { get; }
    public ISectionDetailExamRepository SectionDetailExamRepository { get; }
    public ISectionDetailJumpRepository SectionDetailJumpRepository { get; }
    /// <summary>
    /// Section-detail meeting properties, one per meeting-related entity.
    /// </summary>
    public ISectionDetailMeetingRepository SectionDetailMeetingRepository { get; }
    public ISectionDetailMeetingActivityStatusRepository SectionDetailMeetingActivityStatusRepository { get; }
    public ISectionDetailMeetingCompletionConditionRepository SectionDetailMeetingCompletionConditionRepository { get; }
    public ISectionDetailMeetingPointRepository SectionDetailMeetingPointRepository { get; }
    public ISectionDetailMeetingScoreRepository SectionDetailMeetingScoreRepository { get; }
    public ISectionDetailMeetingSessionRepository SectionDetailMeetingSessionRepository { get; }
    public ISectionDetailPracticeRepository SectionDetailPracticeRepository { get; }
    public ISectionDetailPrerequisiteRepository SectionDetailPrerequisiteRepository { get; }
    public ISectionDetailScormRepository SectionDetailScormRepository { get; }
    public ISectionDetailSurveyRepository SectionDetailSurveyRepository { get; }
    public ISectionDetailTopicRepository SectionDetailTopicRepository { get; }
    /// <summary>
    /// User entrance status property, returning the reference stored at construction.
    /// </summary>
    public IUserEntranceStatusRepository UserEntranceStatusRepository { get; }
    /// <summary>
    /// Branch properties.
    /// </summary>
    public IBranchRepository BranchRepository { get; }
    public IBranchOperationActiveTimeLineRepository BranchOperationActiveTimeLineRepository { get; }
    public IBranchOperationDisableRepository BranchOperationDisableRepository { get; }
    /// <summary>
    /// Category and badge properties are declared together here, even though they come from
    /// different namespaces.
    /// </summary>
    public ICategoryRepository CategoryRepository { get; }
    public IBadgeRepository BadgeRepository { get; }
    /// <summary>
    /// Lesson and presented-lesson properties. Point and progress for presented lessons are split
    /// across this block and a later one.
    /// </summary>
    public ILessonRepository LessonRepository { get; }
    public ILessonTypeRepository LessonTypeRepository { get; }
    public IPresentedLessonRepository PresentedLessonRepository { get; }
    public IPresentedLessonPointRepository PresentedLessonPointRepository { get; }
    public IPresentedLessonActivityRepository PresentedLessonActivityRepository { get; }
    public IPresentedLessonActivityScoreRepository PresentedLessonActivityScoreRepository { get; }
    public IPresentedLessonActivityScoreLogRepository PresentedLessonActivityScoreLogRepository { get; }
    public IPresentedLessonCalendarRepository PresentedLessonCalendarRepository { get; }
    public IPresentedLessonCategoryRepository PresentedLessonCategoryRepository { get; }
    public IPresentedLessonLogoRepository PresentedLessonLogoRepository { get; }
    public IPresentedLessonScoreRepository PresentedLessonScoreRepository { get; }
    public IPresentedLessonTagRepository PresentedLessonTagRepository { get; }
    /// <summary>
    /// Tag, take-course, term and user take-course properties.
    /// </summary>
    public ITagRepository TagRepository { get; }
    public ITakeCourseRepository TakeCourseRepository { get; }
    public ITermRepository TermRepository { get; }
    public IUserTakeCourseRepository UserTakeCourseRepository { get; }
    /// <summary>
    /// Membership properties, from bulk-user entries through login history, operations, profile
    /// keys and roles.
    /// </summary>
    public IAddAndDeleteRepository AddAndDeleteRepository { get; }
    public IExcelUserRepository ExcelUserRepository { get; }
    public IExcelUserLessonRepository ExcelUserLessonRepository { get; }
    public IFailedLoginAttemptRepository FailedLoginAttemptRepository { get; }
    public IOnlineUsersHistoryRepository OnlineUsersHistoryRepository { get; }
    public IOperationRepository OperationRepository { get; }
    public IPersonFailedLoginRepository PersonFailedLoginRepository { get; }
    public IProfileKeyRepository ProfileKeyRepository { get; }
    public IRoleRepository RoleRepository { get; }
    public IRoleOperationRepository RoleOperationRepository { get; }
    public IRoleOperationTemplateRepository RoleOperationTemplateRepository { get; }
    /// <summary>
    /// User property and its related user-level properties.
    /// </summary>
    public IUserRepository UserRepository { get; }
    public IUserBranchRepository UserBranchRepository { get; }
    public IUserConfirmationRepository UserConfirmationRepository { get; }
    public IUserDetailRepository UserDetailRepository { get; }
    public IUserGroupRepository UserGroupRepository { get; }
    public IUserGroupMemberRepository UserGroupMemberRepository { get; }
    public IUserInformationRepository UserInformationRepository { get; }
    public IUserProfileRepository UserProfileRepository { get; }
    public IUserRoleRepository UserRoleRepository { get; }
    public IUserStatusRepository UserStatusRepository { get; }
    public IUserStatusTypeRepository UserStatusTypeRepository { get; }
    /// <summary>
    /// Message properties, including the recipient and sender box repositories.
    /// </summary>
    public IMessageRepository MessageRepository { get; }
    public IMessageAttachmentFileRepository MessageAttachmentFileRepository { get; }
    public IMessageMessageTagRepository MessageMessageTagRepository { get; }
    public IMessageSettingRepository MessageSettingRepository { get; }
    public IMessageTagRepository MessageTagRepository { get; }
    public IUserRecipientMessageBoxRepository UserRecipientMessageBoxRepository { get; }
    public IUserSenderMessageBoxRepository UserSenderMessageBoxRepository { get; }
    /// <summary>
    /// Notification properties.
    /// </summary>
    public INotificationRepository NotificationRepository { get; }
    public INotificationEntityRepository NotificationEntityRepository { get; }
    public INotificationRecieverRepository NotificationRecieverRepository { get; }
    /// <summary>
    /// Patch and payment properties.
    /// </summary>
    public IPatchRepository PatchRepository { get; }
    public ICumulativeDynamicPayRepository CumulativeDynamicPayRepository { get; }
    public IPaymentRepository PaymentRepository { get; }
    public ITakeCourcePaymentRepository TakeCourcePaymentRepository { get; }
    /// <summary>
    /// Practice properties, one per practice-related entity.
    /// </summary>
    public IPracticeRepository PracticeRepository { get; }
    public IPracticeActivityStatusRepository PracticeActivityStatusRepository { get; }
    public IPracticeAnswerRepository PracticeAnswerRepository { get; }
    public IPracticeAnswerAttachmentFileRepository PracticeAnswerAttachmentFileRepository { get; }
    public IPracticeAnswerFeedBackRepository PracticeAnswerFeedBackRepository { get; }
    public IPracticeAnswerFeedbackAttachmentFileRepository PracticeAnswerFeedbackAttachmentFileRepository { get; }
    public IPracticeAnswerScoreRepository PracticeAnswerScoreRepository { get; }
    public IPracticeAnswerScoreLogRepository PracticeAnswerScoreLogRepository { get; }
    public IPracticeAttachmentFileRepository PracticeAttachmentFileRepository { get; }
    public IPracticeCompletionConditionRepository PracticeCompletionConditionRepository { get; }
    public IPracticePointRepository PracticePointRepository { get; }
    /// <summary>
    /// Resource key and value properties.
    /// </summary>
    public IResourceKeyRepository ResourceKeyRepository { get; }
    public IResourceValueRepository ResourceValueRepository { get; }
    /// <summary>
    /// Scorm properties.
    /// </summary>
    public IScormRepository ScormRepository { get; }
    public IScormActivityStatusRepository ScormActivityStatusRepository { get; }
    public IScormPointRepository ScormPointRepository { get; }
    public IScormScoreRepository ScormScoreRepository { get; }
    /// <summary>
    /// Session restriction properties.
    /// </summary>
    public ISessionAgentRestrictionRepository SessionAgentRestrictionRepository { get; }
    public ISessionIpRestrictionRepository SessionIpRestrictionRepository { get; }
    public ISessionTimeRestrictionRepository SessionTimeRestrictionRepository { get; }
    /// <summary>
    /// Definition and setting properties.
    /// </summary>
    public IDefinitionRepository DefinitionRepository { get; }
    public ISettingRepository SettingRepository { get; }
    public ISettingCategoryRepository SettingCategoryRepository { get; }
    public ISettingGroupRepository SettingGroupRepository { get; }
    /// <summary>
    /// Skyroom properties.
    /// </summary>
    public IDepartmentSkyroomRepository DepartmentSkyroomRepository { get; }
    public ISectionDetailSkyroomActivityStatusRepository SectionDetailSkyroomActivityStatusRepository { get; }
    public ISectionDetailSkyroomPointRepository SectionDetailSkyroomPointRepository { get; }
    public ISectionDetailSkyroomScoreRepository SectionDetailSkyroomScoreRepository { get; }
    public ISectionDetailSkyroomSessionRepository SectionDetailSkyroomSessionRepository { get; }
    public ISkyroomRepository SkyroomRepository { get; }
    public ISkyroomParticipantRepository SkyroomParticipantRepository { get; }
    /// <summary>
    /// Survey properties. The survey comment property is declared further down.
    /// </summary>
    public IMatrixSurveyChoiceRepository MatrixSurveyChoiceRepository { get; }
    public ISurveyRepository SurveyRepository { get; }
    public ISurveyActivityStatusRepository SurveyActivityStatusRepository { get; }
    public ISurveyAnswerRepository SurveyAnswerRepository { get; }
    public ISurveyPointRepository SurveyPointRepository { get; }
    public ISurveyQuestionRepository SurveyQuestionRepository { get; }
    public ISurveyScoreRepository SurveyScoreRepository { get; }
    public ISurveyScoreLogRepository SurveyScoreLogRepository { get; }
    /// <summary>
    /// Meeting properties and the take-course prerequisite property.
    /// </summary>
    public IMeetingRepository MeetingRepository { get; }
    public IMeetingGroupRepository MeetingGroupRepository { get; }
    public IMeetingParticipantRepository MeetingParticipantRepository { get; }
    public ITakeCoursePrerequisiteRepository TakeCoursePrerequisiteRepository { get; }
    /// <summary>
    /// The presented-lesson progress property is declared here, well apart from the other
    /// presented-lesson properties.
    /// </summary>
    public IPresentedLessonProgressRepository PresentedLessonProgressRepository { get; }
    /// <summary>
    /// Log template, entity type and SQL manager properties.
    /// </summary>
    public IEntityTypeRepository EntityTypeRepository { get; }
    public IOrderTemplateRepository OrderTemplateRepository { get; }
    public ITemplateRepository TemplateRepository { get; }
    public ISqlManagerRepository SqlManagerRepository { get; }
    /// <summary>
    /// Project properties, including the section-detail project link.
    /// </summary>
    public IProjectRepository ProjectRepository { get; }
    public ISectionDetailProjectRepository SectionDetailProjectRepository { get; }
    public IProjectActivityStatusRepository ProjectActivityStatusRepository { get; }
    public IProjectAnswerRepository ProjectAnswerRepository { get; }
    public IProjectAnswerAttachmentFileRepository ProjectAnswerAttachmentFileRepository { get; }
    public IProjectAnswerFeedBackRepository ProjectAnswerFeedBackRepository { get; }
    public IProjectScoreRepository ProjectScoreRepository { get; }
    /// <summary>
    /// The activity log property is the last get-only property before the settable block.
    /// </summary>
    public IActivityLogRepository ActivityLogRepository { get; }
    /// <summary>
    /// This property and the six after it have public setters. Any code holding the concrete class
    /// can swap the stored repository after construction, and every later read, including reads by
    /// other holders of the same object, sees the new reference.
    /// </summary>
    public IPostDisLikeRepository PostDisLikeRepository { get; set; }
    public IPostAttachmentFileRepository PostAttachmentFileRepository { get; set; }
    /// <summary>
    /// User question and question answer properties are settable too. Their initial values come
    /// from the constructor like every other property.
    /// </summary>
    public IUserQuestionRepository UserQuestionRepository { get; set; }
    public IQuestionAnswerRepository QuestionAnswerRepository { get; set; }
    /// <summary>
    /// The exam objection and objection feedback properties are settable, unlike the other exam
    /// properties declared above.
    /// </summary>
    public IExamObjectionRepository ExamObjectionRepository { get; set; }
    public IExamObjectionFeedBackRepository ExamObjectionFeedBackRepository { get; set; }
    /// <summary>
    /// The OTP code log property is the last settable one. A null assigned here would be returned
    /// as is on later reads.
    /// </summary>
    public IOtpCodeLogRepository OtpCodeLogRepository { get; set; }
    /// <summary>
    /// Back to get-only properties: H5P and H5P activity status.
    /// </summary>
    public IH5PRepository H5PRepository { get; }
    public IH5PActivityStatusRepository H5PActivityStatusRepository { get; }
    /// <summary>
    /// Gamification component and point properties, and the survey comment property.
    /// </summary>
    public IComponentRepository ComponentRepository { get; }
    public IPointRepository PointRepository { get; }
    public ISurveyCommentRepository SurveyCommentRepository { get; }
    /// <summary>
    /// Basic reference properties, from agent through course type. Each is read-only after
    /// construction.
    /// </summary>
    public IAgentRepository AgentRepository { get; }
    public IEmployeeTypeRepository EmployeeTypeRepository { get; }
    public IEducationalFieldRepository EducationalFieldRepository { get; }
    public ICourseRequestReasonRepository CourseRequestReasonRepository { get; }
    public IUnnecessaryCourseReasonRepository UnnecessaryCourseReasonRepository { get; }
    public IEducationMethodRepository EducationMethodRepository { get; }
    public IEducationTypeRepository EducationTypeRepository { get; }
    public IEducationalCertificateRepository EducationalCertificateRepository { get; }
    public ICourseEssenceRepository CourseEssenceRepository { get; }
    public ICourseTypeRepository CourseTypeRepository { get; }
    /// <summary>
    /// Bralenex properties. The score property is filled from the parameter whose name has a
    /// doubled leading S.
    /// </summary>
    public IDepartmentBralenexRepository DepartmentBralenexRepository { get; }
    public ISectionDetailBralenexActivityStatusRepository SectionDetailBralenexActivityStatusRepository { get; }
    public ISectionDetailBralenexScoreRepository SectionDetailBralenexScoreRepository { get; }
    public ISectionDetailBralenexSessionRepository SectionDetailBralenexSessionRepository { get; }
    public IBralenexRepository BralenexRepository { get; }
    public IBralenexParticipantRepository BralenexParticipantRepository { get; }
}
