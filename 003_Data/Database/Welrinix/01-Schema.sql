-- Welrinix (main database): one table per [Table] entity of 004_Model, plus the tables the raw SQL in
-- 003_Data reads that have no entity (the Log entities' tables are in Vita, where their repositories read them). Run while connected to the database; the runner creates it.
-- Unique indexes give error 2601, which the Api maps to DuplicatedRecord.
CREATE SCHEMA [Announcement];
GO
CREATE SCHEMA [Attachment];
GO
CREATE SCHEMA [Basic];
GO
CREATE SCHEMA [Bralenex];
GO
CREATE SCHEMA [Certificate];
GO
CREATE SCHEMA [Department];
GO
CREATE SCHEMA [Exam];
GO
CREATE SCHEMA [Export];
GO
CREATE SCHEMA [Faq];
GO
CREATE SCHEMA [Forum];
GO
CREATE SCHEMA [Gamification];
GO
CREATE SCHEMA [H5P];
GO
CREATE SCHEMA [LMS];
GO
CREATE SCHEMA [Language];
GO
CREATE SCHEMA [LearningPath];
GO
CREATE SCHEMA [Membership];
GO
CREATE SCHEMA [Message];
GO
CREATE SCHEMA [Notification];
GO
CREATE SCHEMA [Patch];
GO
CREATE SCHEMA [Payment];
GO
CREATE SCHEMA [Practice];
GO
CREATE SCHEMA [Project];
GO
CREATE SCHEMA [QA];
GO
CREATE SCHEMA [Resource];
GO
CREATE SCHEMA [Scorm];
GO
CREATE SCHEMA [Security];
GO
CREATE SCHEMA [Setting];
GO
CREATE SCHEMA [Skyroom];
GO
CREATE SCHEMA [Survey];
GO
CREATE SCHEMA [VirtualClass];
GO
CREATE TABLE [Announcement].[Announcement] ([AnnouncementId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Subject] nvarchar(max) NULL, [Body] nvarchar(max) NULL, [Type] int NOT NULL, [StartDate] datetime NULL,
    [EndDate] datetime NULL, [IsPermanentDisplay] bit NULL, [EntityType] int NULL, [EntityId] int NULL, [RoleId] int NULL,
    [DepartmentId] int NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Announcement].[ClosedAnnouncement] ([ClosedAnnouncementId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AnnouncementId] int NOT NULL, [UserId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Attachment].[AttachmentActivityStatus] ([AttachmentActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AttachmentFileId] int NOT NULL, [UserId] int NOT NULL, [Status] int NOT NULL, [IsViewed] bit NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Attachment].[AttachmentFile] ([AttachmentFileId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FileName] nvarchar(max) NULL, [FileTitle] nvarchar(max) NULL, [FileSize] bigint NOT NULL, [ContentName] nvarchar(max) NULL,
    [MimeType] nvarchar(max) NULL, [Description] nvarchar(max) NULL, [PublishDate] datetime NULL, [ExpireDate] datetime NULL,
    [OrderIndex] int NULL, [StartPageNumber] int NULL, [Duration] int NULL, [UserId] int NULL, [AttachmentFileType] int NOT NULL,
    [IsPublic] bit NOT NULL, [Score] real NULL, [StartDate] datetime NULL, [EndDate] datetime NULL, [IsCompleted] bit NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Attachment].[AttachmentFilePoint] ([AttachmentFilePointId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AttachmentFileId] int NOT NULL, [UserId] int NOT NULL, [Point] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Attachment].[AttachmentFileScore] ([AttachmentFileScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AttachmentFileId] int NOT NULL, [UserId] int NOT NULL, [Score] real NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Attachment].[AttachmentMimeType] ([AttachmentMimeTypeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MimeType] nvarchar(max) NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Attachment].[AttachmentMimeTypeValidation] (
    [AttachmentMimeTypeValidationId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Destination] int NOT NULL,
    [MimeTypeId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Attachment].[AttachmentRestriction] ([AttachmentRestrictionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BranchId] int NOT NULL, [Destination] int NOT NULL, [Size] real NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Attachment].[Content] ([ContentId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [SectionDetailId] int NOT NULL,
    [Title] nvarchar(max) NULL, [Body] nvarchar(max) NULL, [Description] nvarchar(max) NULL, [IsPublic] bit NOT NULL,
    [Score] real NULL, [StartDate] datetime NULL, [EndDate] datetime NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Attachment].[ContentActivityStatus] ([ContentActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ContentId] int NOT NULL, [UserId] int NOT NULL, [Status] int NOT NULL, [IsViewed] bit NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Attachment].[ContentAttachmentFile] ([ContentId] int NOT NULL, [AttachmentFileId] int NOT NULL);
CREATE TABLE [Attachment].[ContentPoint] ([ContentPointId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ContentId] int NOT NULL,
    [UserId] int NOT NULL, [Point] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Attachment].[ContentScore] ([ContentScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ContentId] int NOT NULL,
    [UserId] int NOT NULL, [Score] real NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Basic].[Agent] ([AgentId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [SystemType] int NOT NULL,
    [LastActivityDate] datetime NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[City] ([CityId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [ProvinceId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[CourseEssence] ([CourseEssenceId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[CourseRequestReason] ([CourseRequestReasonId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(max) NULL, [Code] nvarchar(max) NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[CourseType] ([CourseTypeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[DisabledModule] ([DisabledModuleId] int NOT NULL, [ModuleId] int NOT NULL, [BranchId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL, PRIMARY KEY ([DisabledModuleId], [ModuleId], [BranchId]));
CREATE TABLE [Basic].[EducationMethod] ([EducationMethodId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[EducationType] ([EducationTypeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[EducationalCertificate] ([EducationalCertificateId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(max) NULL, [Code] nvarchar(max) NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[EducationalField] ([EducationalFieldId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[EmployeeType] ([EmployeeTypeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[Module] ([ModuleId] int NOT NULL PRIMARY KEY, [ModuleTitle] nvarchar(max) NULL,
    [HashStatus] nvarchar(max) NULL, [ModuleIcon] nvarchar(max) NULL, [ValidityStartDate] datetime NULL,
    [ValidityEndDate] datetime NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[Province] ([ProvinceId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Basic].[UnnecessaryCourseReason] ([UnnecessaryCourseReasonId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(max) NULL, [Code] nvarchar(max) NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Bralenex].[Bralenex] ([BralenexId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Url] nvarchar(max) NULL, [RoomId] int NOT NULL, [IsAllowedToGuestLogin] bit NOT NULL, [IsAutoRecord] bit NOT NULL,
    [UserCount] int NOT NULL, [EntityId] int NOT NULL, [EntityType] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Bralenex].[BralenexCompletionCondition] ([BralenexCompletionConditionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Condition] int NOT NULL, [PercentageOfRequiredTime] int NULL, [SectionDetailBralenexSessionId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Bralenex].[BralenexParticipant] ([BralenexParticipantId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BralenexRoleType] int NOT NULL, [BralenexId] int NOT NULL, [UserId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Bralenex].[DepartmentBralenex] ([DepartmentBralenexId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(max) NULL, [Password] nvarchar(max) NULL, [ServiceUrl] nvarchar(max) NULL, [DepartmentId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Bralenex].[SectionDetailBralenexActivityStatus] (
    [SectionDetailBralenexActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SectionDetailBralenexSessionId] int NOT NULL, [UserId] int NOT NULL, [IsViewed] bit NOT NULL, [Status] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Bralenex].[SectionDetailBralenexScore] ([SectionDetailBralenexScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SectionDetailBralenexSessionId] int NOT NULL, [UserId] int NOT NULL, [Score] real NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Bralenex].[SectionDetailBralenexSession] ([SectionDetailBralenexSessionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StartDate] datetime NOT NULL, [Duration] int NOT NULL, [Title] nvarchar(max) NULL, [Description] nvarchar(max) NULL,
    [SectionDetailId] int NOT NULL, [Score] real NULL, [BralenexId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Certificate].[Certificate] ([CertificateId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [MinimumAverage] real NULL, [MinimumPresentedLessonScore] real NULL, [IsAbledToViewForStudent] bit NOT NULL,
    [IsAbledToDownloadForStudent] bit NOT NULL, [TermId] int NOT NULL, [Code] nvarchar(max) NULL,
    [CertificateTemplateId] int NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Certificate].[CertificateTemplate] ([CertificateTemplateId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(max) NULL, [BranchId] int NOT NULL, [DigitalImage] nvarchar(max) NULL, [PrintableImage] nvarchar(max) NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Certificate].[CertificateTemplateAttachmentFile] (
    [CertificateTemplateAttachmentFileId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [CertificateTemplateId] int NOT NULL,
    [AttachmentFileId] int NOT NULL, [Type] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Certificate].[PresentedLessonCertificate] ([CertificateId] int NOT NULL, [PresentedLessonId] int NOT NULL);
CREATE TABLE [Certificate].[UserCertificate] ([UserCertificateId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [CreatorUserId] int NOT NULL, [CertificateId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Department].[Department] ([DepartmentId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Department].[DepartmentCalendar] ([DepartmentCalendarId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(max) NULL, [DepartmentId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Department].[DepartmentManager] ([DepartmentManagerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] int NOT NULL, [DepartmentId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Department].[DepartmentVc] ([DepartmentVcId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [DepartmentId] int NOT NULL,
    [VirtualClassBaseUrl] nvarchar(max) NULL, [VirtualClassAdminUsername] nvarchar(max) NULL,
    [VirtualClassAdminPassword] nvarchar(max) NULL, [VirtualClassFolderName] nvarchar(max) NULL,
    [VirtualClassMaximumConcurrentUser] int NULL, [VirtualClassMaximumCapacity] nvarchar(max) NULL,
    [AdobeConnectStorage] int NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Department].[PresentedLessonDepartment] ([DepartmentId] int NOT NULL, [PresentedLessonId] int NOT NULL,
    PRIMARY KEY ([DepartmentId], [PresentedLessonId]));
CREATE TABLE [Department].[SecondaryPresentedLessonDepartment] ([DepartmentId] int NOT NULL, [PresentedLessonId] int NOT NULL);
CREATE TABLE [Department].[UserDepartment] ([DepartmentId] int NOT NULL, [UserId] int NOT NULL,
    PRIMARY KEY ([DepartmentId], [UserId]));
GO
CREATE TABLE [Exam].[AutoExam] ([AutoExamId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [PositivePoint] real NOT NULL,
    [NegetivePoint] real NOT NULL, [ExamId] int NOT NULL, [Exam_Id] int NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[AutoExamInfo] ([AutoExamInfoId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [AutoExamId] int NOT NULL,
    [QuestionStructureId] int NOT NULL, [DifficultyDegreeId] int NOT NULL, [QuestionChoiceType] tinyint NOT NULL,
    [QuestionCount] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[DescriptiveQuestion] ([DescriptiveQuestionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Answer] nvarchar(max) NULL, [QuestionId] int NOT NULL, [IsAllowedForAttachment] bit NOT NULL, [AttachmentFileId] int NULL,
    [Score] real NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[DescriptiveQuestionAnswer] ([DescriptiveQuestionAnswerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Answer] nvarchar(max) NULL, [ExamQuestionId] int NOT NULL, [UserId] int NOT NULL, [AttachmentFileId] int NULL,
    [Score] real NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[DifficultyDegree] ([DifficultyDegreeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DifficultyDegreeTitle] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[Exam] ([ExamId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL, [EntityId] int NULL, [PassScore] real NULL, [Duration] int NULL, [Header] nvarchar(max) NULL,
    [Footer] nvarchar(max) NULL, [Description] nvarchar(max) NULL, [OrderIndex] int NULL, [NumberOfEnter] int NULL,
    [AnswerSheetViewDate] datetime NULL, [ScoreViewDate] datetime NULL, [ExamDisplayType] int NOT NULL,
    [IsRandomQuestionDisplay] bit NOT NULL, [IsRandomAnswerDisplay] bit NOT NULL, [HasAbilityToResetOnFailureByUser] bit NULL,
    [MaximumCountOfParticipantOnFailour] int NULL, [HasAbilityToResetOnSuccessByUser] bit NULL,
    [MaximumCountOfParticipantOnSuccess] int NULL, [IsPassingStateViewableForUser] bit NULL,
    [IsQuestionsViewableAfterExam] bit NULL, [HasAbilityToDownloadAnswerSheet] bit NULL,
    [AnswersAreViewableAfterAnswering] bit NULL, [AllQuestionAreViewableInOnePlace] bit NULL, [ShowIndicatorStatus] bit NULL,
    [ShowStatisticsAfterCompletion] bit NULL, [ShowDescription] bit NULL, [StartDate] datetime NULL, [EndDate] datetime NULL,
    [IsAutoExam] bit NULL, [EntityType] int NULL, [IsActive] bit NULL, [IsQuestionTimerViewabaleAfterEnd] bit NULL,
    [AnswersAreEditableAfterAnswering] bit NULL, [Score] real NULL, [ExamType] int NULL, [Creator] int NULL,
    [IsObjectionable] bit NULL, [ObjectionExpireDate] datetime NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[ExamActivityStatus] ([ExamActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ExamId] int NOT NULL,
    [UserId] int NOT NULL, [Status] int NOT NULL, [IsViewed] bit NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[ExamCompletionCondition] ([ExamCompletionConditionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Condition] int NOT NULL, [PercentageOfRequiredScore] int NULL, [ExamId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[ExamObjection] ([ExamObjectionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Objection] nvarchar(max) NULL,
    [UserId] int NOT NULL, [ExamId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[ExamObjectionFeedBack] ([ExamObjectionFeedBackId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FeedBack] nvarchar(max) NULL, [UserId] int NOT NULL, [ExamObjectionId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[ExamParticipantStatus] ([ExamParticipantStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ExamId] int NOT NULL, [UserId] int NOT NULL, [UserExamStatus] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[ExamParticipantTime] ([ExamParticipantTimeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ExamId] int NOT NULL,
    [UserId] int NOT NULL, [Time] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[ExamPoint] ([ExamPointId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ExamId] int NOT NULL,
    [UserId] int NOT NULL, [Point] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[ExamQuestion] ([ExamQuestionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ExamId] int NOT NULL,
    [QuestionId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[ExamResetLog] ([ExamResetLogId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ExamId] int NOT NULL,
    [UserId] int NOT NULL, [Score] real NULL, [ResetModifierUserId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[ExamScore] ([ExamScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ExamId] int NOT NULL,
    [UserId] int NOT NULL, [Score] real NULL, [Iteration] int NOT NULL, [ScoreModifierUserId] int NULL,
    [IsAutomatic] bit NOT NULL, [RealScore] real NULL, [RealUserScore] real NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[ExamScoreLog] ([ExamScoreLogId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [ExamScoreId] int NOT NULL, [NewScore] real NOT NULL, [OldScore] real NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[MultipleChoice] ([MultipleChoiceId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ChoiceText] nvarchar(max) NULL,
    [DisplayOrder] tinyint NOT NULL, [IsCorrect] bit NOT NULL, [QuestionId] int NOT NULL, [Score] real NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[MultipleChoiceAnswer] ([MultipleChoiceAnswerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ExamQuestionId] int NOT NULL, [MultipleChoiceId] int NOT NULL, [UserId] int NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[OrderedChoice] ([OrderedChoiceId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ChoiceText] nvarchar(max) NULL,
    [DisplayOrder] tinyint NOT NULL, [CorrectOrder] tinyint NULL, [QuestionId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[Question] ([QuestionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [QuestionText] nvarchar(max) NULL,
    [QuestionCodeFormat] nvarchar(max) NULL, [SuggestedTime] datetime NULL, [UserId] int NULL, [DifficultyDegreeId] int NOT NULL,
    [Description] nvarchar(max) NULL, [QuestionStructureId] int NOT NULL, [ChoiceType] tinyint NOT NULL,
    [IsLeftToRight] bit NOT NULL, [IsAllowedForSelfEstimation] bit NOT NULL, [AttachmentFileId] int NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[QuestionStructure] ([QuestionStructureId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [QuestionStructureTitle] nvarchar(max) NULL, [OrderIndex] int NULL, [UserId] int NULL, [ParentId] int NULL,
    [UsageStatus] tinyint NOT NULL, [EntityType] int NULL, [EntityId] int NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[RelatedChoice] ([RelatedChoiceId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ChoiceText] nvarchar(max) NULL,
    [DisplayOrder] tinyint NOT NULL, [AssociatedChoiceId] int NOT NULL, [QuestionId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[SingleChoice] ([SingleChoiceId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ChoiceText] nvarchar(max) NULL,
    [DisplayOrder] tinyint NOT NULL, [IsCorrect] bit NOT NULL, [QuestionId] int NOT NULL, [Score] real NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[SingleChoiceAnswer] ([SingleChoiceAnswerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ExamQuestionId] int NOT NULL, [SingleChoiceId] int NOT NULL, [UserId] int NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[UserAutoExamDescriptiveQuestionAnswer] (
    [UserAutoExamDescriptiveQuestionAnswerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Answer] nvarchar(max) NULL,
    [UserAutoExamQuestionId] int NOT NULL, [AttachmentFileId] int NULL, [Score] real NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[UserAutoExamMultipleChoiceAnswer] (
    [UserAutoExamMultipleChoiceAnswerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserAutoExamQuestionId] int NOT NULL,
    [MultipleChoiceId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[UserAutoExamQuestion] ([UserAutoExamQuestionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AutoExamId] int NOT NULL, [UserId] int NOT NULL, [QuestionId] int NOT NULL, [QuestionChoiceType] tinyint NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Exam].[UserAutoExamSingleChoiceAnswer] ([UserAutoExamSingleChoiceAnswerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserAutoExamQuestionId] int NOT NULL, [SingleChoiceId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Export].[ExportType] ([ExportTypeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Faq].[Faq] ([FaqId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [QuestionText] nvarchar(max) NULL,
    [Answer] nvarchar(max) NULL, [UserCreatorId] int NOT NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Forum].[Forum] ([ForumId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [EntityType] int NOT NULL, [EntityId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Forum].[Post] ([PostId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [DispalyStatus] int NOT NULL,
    [ActivityStatus] int NOT NULL, [TopicId] int NOT NULL, [CreatorUserId] int NOT NULL, [ActivityVerifierUserId] int NULL,
    [DisplayVerifierUserId] int NULL, [Body] nvarchar(max) NULL, [ParentId] int NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Forum].[PostAttachmentFile] ([PostId] int NOT NULL, [AttachmentFileId] int NOT NULL);
CREATE TABLE [Forum].[PostDisLike] ([PostDisLikeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [PostId] int NOT NULL,
    [UserId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Forum].[PostLike] ([PostLikeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [PostId] int NOT NULL,
    [UserId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Forum].[PostView] ([PostViewId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [PostId] int NOT NULL,
    [TopicId] int NOT NULL, [UserId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Forum].[Topic] ([TopicId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ForumId] int NOT NULL,
    [Title] nvarchar(max) NULL, [Description] nvarchar(max) NULL, [Score] real NULL, [StartDate] datetime NULL,
    [EndDate] datetime NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Forum].[TopicActivityStatus] ([TopicActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TopicId] int NOT NULL, [UserId] int NOT NULL, [Status] int NOT NULL, [IsViewed] bit NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Forum].[TopicCompletionCondition] ([TopicCompletionConditionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Condition] int NOT NULL, [PostCount] int NULL, [TopicId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Forum].[TopicPoint] ([TopicPointId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [TopicId] int NOT NULL,
    [UserId] int NOT NULL, [Point] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Forum].[TopicScore] ([TopicScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [TopicId] int NOT NULL,
    [UserId] int NOT NULL, [Score] real NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Forum].[TopicScoreLog] ([TopicScoreLogId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [TopicScoreId] int NOT NULL, [NewScore] real NOT NULL, [OldScore] real NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Gamification].[Badge] ([BadgeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [RequiredPoint] int NOT NULL, [BranchId] int NOT NULL, [Image] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Gamification].[Component] ([ComponentId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Point] int NULL, [MaxPoint] int NULL, [Module] int NOT NULL, [IsActive] bit NOT NULL, [BranchId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Gamification].[Point] ([PointId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ComponentId] int NOT NULL,
    [UserId] int NOT NULL, [TakenPoint] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [H5P].[H5P] ([H5PId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [SectionDetailId] int NOT NULL,
    [Title] nvarchar(max) NULL, [Link] nvarchar(max) NULL, [IsPublic] bit NOT NULL, [Score] real NULL, [StartDate] datetime NULL,
    [EndDate] datetime NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [H5P].[H5PActivityStatus] ([H5PActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [H5PId] int NOT NULL,
    [UserId] int NOT NULL, [IsViewed] bit NOT NULL, [Status] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [H5P].[H5PScore] ([H5PScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [H5PId] int NOT NULL, [UserId] int NOT NULL,
    [Score] real NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [LMS].[Branch] ([BranchId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [BranchTitle] nvarchar(max) NULL,
    [BranchCode] nvarchar(max) NULL, [Symbol] nvarchar(max) NULL, [OrderIndex] int NULL, [BranchPath] nvarchar(max) NULL,
    [ParentId] int NULL, [AdminSymbol] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[BranchOperationActiveTimeLine] ([BranchOperationActiveTimeLineId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BranchOperationId] int NOT NULL, [StartDate] datetime NOT NULL, [EndDate] datetime NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[BranchOperationDisable] ([BranchOperationDisableId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BranchId] int NOT NULL, [OperationId] int NOT NULL, [BranchOperationStatusType] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[Category] ([CategoryId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Url] nvarchar(max) NULL, [Color] nvarchar(max) NULL, [Image] nvarchar(max) NULL, [OrderId] int NOT NULL,
    [BranchId] int NOT NULL, [ParentId] int NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[Lesson] ([LessonId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Lessontitle] nvarchar(max) NULL,
    [LessonCode] nvarchar(100) NOT NULL, [Hour] int NULL, [UnitCount] float NULL, [BranchId] int NOT NULL,
    [LessonTypeId] int NULL, [IsGlobal] bit NOT NULL, [Source] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[LessonType] ([LessonTypeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [LessonTypeTitle] nvarchar(max) NULL,
    [ParentId] int NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[PresentedLesson] ([PresentedLessonId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [LessonGroup] int NULL,
    [PresentedLessonTitle] nvarchar(max) NULL, [PresentedLessonCode] nvarchar(max) NULL, [Capacity] int NULL, [Hour] int NULL,
    [PlaceTitle] nvarchar(max) NULL, [Description] nvarchar(max) NULL, [WeeklyProgram] nvarchar(max) NULL,
    [LessonLevel] nvarchar(max) NULL, [LessonNotation] nvarchar(max) NULL, [Reading] nvarchar(max) NULL, [Price] real NULL,
    [RequestDate] datetime NULL, [BeginDate] datetime NULL, [EndDate] datetime NULL, [RequestStartDate] datetime NULL,
    [RequestEndDate] datetime NULL, [PassScore] real NULL, [TrainingDuration] int NULL, [UnitTrainingDuration] int NULL,
    [LanguageId] int NULL, [TermId] int NOT NULL, [BranchId] int NOT NULL, [LessonId] int NOT NULL,
    [IsLessonContentVisible] bit NOT NULL, [IsGlobal] bit NOT NULL, [PresentedLessonStatus] tinyint NULL,
    [ImageName] nvarchar(max) NULL, [ConditionType] tinyint NOT NULL, [Source] int NOT NULL, [IsActive] bit NOT NULL,
    [Licensor] nvarchar(max) NULL, [MetaKeyword] nvarchar(max) NULL, [MetaDescription] nvarchar(max) NULL,
    [ScoreOutOfTwenty] bit NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[PresentedLessonActivity] ([PresentedLessonActivityId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(max) NULL, [Score] real NOT NULL, [PresentedLessonId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[PresentedLessonActivityScore] ([PresentedLessonActivityScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PresentedLessonActivityId] int NOT NULL, [UserId] int NOT NULL, [Score] real NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[PresentedLessonActivityScoreLog] ([PresentedLessonActivityScoreLogId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] int NOT NULL, [PresentedLessonActivityScoreId] int NOT NULL, [NewScore] real NOT NULL, [OldScore] real NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[PresentedLessonCalendar] ([PresentedLessonCalendarId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DepartmentCalendarId] int NOT NULL, [PresentedLessonId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[PresentedLessonCategory] ([CategoryId] int NOT NULL, [PresentedLessonId] int NOT NULL);
CREATE TABLE [LMS].[PresentedLessonLogo] ([PresentedLessonLogoId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ImageTitle] nvarchar(max) NULL, [ImagePath] nvarchar(max) NULL, [PresentedLessonId] int NOT NULL,
    [AttachmentFileId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[PresentedLessonPoint] ([Point] real NOT NULL, [PresentedLessonId] int NOT NULL, [UserId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[PresentedLessonProgress] ([Progress] real NOT NULL, [PresentedLessonId] int NOT NULL, [UserId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[PresentedLessonScore] ([PresentedLessonScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Score] real NOT NULL, [PresentedLessonId] int NOT NULL, [UserId] int NOT NULL, [CreatorUserId] int NOT NULL,
    [FinalScore] real NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[PresentedLessonTag] ([TagId] int NOT NULL, [PresentedLessonId] int NOT NULL);
CREATE TABLE [LMS].[Tag] ([TagId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL, [BranchId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[TakeCourse] ([TakeCourseId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Capacity] int NULL, [Price] real NULL, [Duration] int NULL, [IsRefundable] bit NULL, [RefundDuration] int NULL,
    [IsAutomatic] bit NULL, [IsActive] bit NOT NULL, [StartDate] datetime NULL, [EndDate] datetime NULL,
    [PresentedLessonId] int NOT NULL, [RoleId] int NOT NULL, [PriceToShow] real NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[TakeCoursePrerequisite] ([TakeCoursePrerequisiteId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PresentedLessonId] int NOT NULL, [TakeCourseId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[Term] ([TermId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [TermTitle] nvarchar(max) NULL,
    [TermCode] nvarchar(100) NOT NULL, [TermDescription] nvarchar(max) NULL, [StartDate] datetime NULL, [EndDate] datetime NULL,
    [BranchId] int NOT NULL, [IsGlobal] bit NOT NULL, [IsAbledToDownloadForStudent] bit NOT NULL,
    [IsAbledToViewForStudent] bit NOT NULL, [ScoreOutOfTwenty] bit NOT NULL, [ResourceId] uniqueidentifier NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LMS].[UserTakeCourse] ([UserTakeCourseId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [TakeCourseId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Language].[Language] ([LanguageId] int NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Language].[LanguageBranch] ([LanguageId] int NOT NULL, [BranchId] int NOT NULL);
CREATE TABLE [Language].[Translation] ([TranslationId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [TranslateKey] int NOT NULL,
    [Value] nvarchar(max) NULL, [ResourceId] uniqueidentifier NOT NULL, [LanguageId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [LearningPath].[Section] ([SectionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [SectionTitle] nvarchar(max) NULL,
    [OrderId] int NULL, [IsActive] bit NOT NULL, [IsVisible] bit NOT NULL, [IsCurrent] bit NOT NULL,
    [PresentedLessonId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LearningPath].[SectionDetail] ([SectionDetailId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [OrderId] int NULL,
    [SectionId] int NULL, [IsSample] bit NOT NULL, [IsActive] bit NOT NULL, [CompletionPoint] int NULL, [RequiredPoint] int NULL,
    [RequiredScore] real NULL, [Description] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LearningPath].[SectionDetailAttachmentFile] ([SectionDetailId] int NOT NULL, [AttachmentFileId] int NOT NULL);
CREATE TABLE [LearningPath].[SectionDetailExam] ([SectionDetailId] int NOT NULL, [ExamId] int NOT NULL);
CREATE TABLE [LearningPath].[SectionDetailJump] ([SectionDetailJumpId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SectionDetailId] int NOT NULL, [IsEnabled] bit NOT NULL, [UserId] int NOT NULL, [CreatorUserId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LearningPath].[SectionDetailMeeting] ([SectionDetailMeetingId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(max) NULL, [Description] nvarchar(max) NULL, [SectionDetailId] int NOT NULL, [Score] real NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LearningPath].[SectionDetailMeetingActivityStatus] (
    [SectionDetailMeetingActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [SectionDetailMeetingId] int NOT NULL,
    [UserId] int NOT NULL, [Status] int NOT NULL, [IsViewed] bit NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LearningPath].[SectionDetailMeetingCompletionCondition] (
    [SectionDetailMeetingCompletionConditionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Condition] int NOT NULL,
    [PercentageOfRequiredTime] int NULL, [SectionDetailMeetingId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LearningPath].[SectionDetailMeetingPoint] ([SectionDetailMeetingPointId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SectionDetailMeetingId] int NOT NULL, [UserId] int NOT NULL, [Point] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LearningPath].[SectionDetailMeetingScore] ([SectionDetailMeetingScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SectionDetailMeetingId] int NOT NULL, [UserId] int NOT NULL, [Score] real NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LearningPath].[SectionDetailMeetingSession] (
    [SectionDetailMeetingSessionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Duration] int NOT NULL,
    [SectionDetailMeetingId] int NOT NULL, [MeetingId] int NOT NULL, [StartDate] datetime NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [LearningPath].[SectionDetailPractice] ([SectionDetailId] int NOT NULL, [PracticeId] int NOT NULL);
CREATE TABLE [LearningPath].[SectionDetailPrerequisite] ([SectionDetailPrerequisiteId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SectionDetailId] int NOT NULL, [RequiredSectionDetailId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [LearningPath].[SectionDetailProject] ([SectionDetailId] int NOT NULL, [ProjectId] int NOT NULL);
CREATE TABLE [LearningPath].[SectionDetailScorm] ([ScormId] int NOT NULL, [SectionDetailId] int NOT NULL);
CREATE TABLE [LearningPath].[SectionDetailSurvey] ([SectionDetailId] int NOT NULL, [SurveyId] int NOT NULL);
CREATE TABLE [LearningPath].[SectionDetailTopic] ([SectionDetailId] int NOT NULL, [TopicId] int NOT NULL);
CREATE TABLE [LearningPath].[UserEntranceStatus] ([UserEntranceStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SectionDetailId] int NOT NULL, [UserId] int NOT NULL, [SectionDetailJumpId] int NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Membership].[AddAndDelete] ([Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Row] int NULL,
    [Username] nvarchar(max) NULL, [TermCode] nvarchar(max) NULL, [DepartmentCode] nvarchar(max) NULL,
    [LessonCode] nvarchar(max) NULL, [LessonGroup] nvarchar(max) NULL, [PresentedLessonId] int NULL, [RoleId] int NULL,
    [UsernameExist] bit NULL, [RoleExist] bit NULL, [TermExist] bit NULL, [DepartmentExist] bit NULL,
    [PresentedLessonExist] bit NULL, [LessonCodeExist] bit NULL, [LessonGroupExist] bit NULL,
    [IsManagerInUserDepartements] bit NULL, [IsManagerInPresentedLessonDepartements] bit NULL,
    [IsPresentedLessonInUserDepartments] bit NULL, [BranchId] int NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[ExcelUser] ([Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Row] int NULL,
    [Username] nvarchar(max) NULL, [Password] nvarchar(max) NULL, [Email] nvarchar(max) NULL, [FirstName] nvarchar(max) NULL,
    [LastName] nvarchar(max) NULL, [IdentificationNumber] nvarchar(max) NULL, [BirthDate] nvarchar(max) NULL,
    [Mobile] nvarchar(max) NULL, [FatherName] nvarchar(max) NULL, [NationalCode] nvarchar(max) NULL, [Gender] nvarchar(max) NULL,
    [Code] nvarchar(max) NULL, [PassportNumber] nvarchar(max) NULL, [TranslationFirstName] nvarchar(max) NULL,
    [TranslationLastName] nvarchar(max) NULL, [DepartmentCodes] nvarchar(max) NULL, [UsernameExist] bit NULL,
    [EmailExist] bit NULL, [MobileExist] bit NULL, [DepartmentExist] bit NULL, [IsManager] bit NULL, [BranchId] int NULL,
    [UnHashPassword] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[ExcelUserLesson] ([Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Row] int NULL,
    [Username] nvarchar(max) NULL, [PresentedLessonIds] nvarchar(max) NULL, [RoleId] int NULL, [UserExist] bit NULL,
    [LessonExist] bit NULL, [RoleExist] bit NULL, [IsManagerInUserDepartements] bit NULL,
    [IsManagerInPresentedLessonDepartements] bit NULL, [IsPresentedLessonInUserDepartments] bit NULL, [BranchId] int NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[FailedLoginAttempt] ([FailedLoginAttemptId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] int NOT NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[OnlineUsersHistory] ([OnlineUsersHistoryId] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TotalOnlineSession] int NOT NULL, [TotalUser] int NOT NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[Operation] ([OperationId] int NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL, [ModuleId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[OtpCodeLog] ([OtpCodeLogId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[PersonFailedLogin] ([PersonFailedLoginId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Username] nvarchar(max) NULL, [Password] nvarchar(max) NULL, [BranchId] int NOT NULL,
    [RequestPersonAgent] nvarchar(max) NULL, [PersonIp] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[ProfileKey] ([ProfileKeyId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProfileKeyName] nvarchar(max) NULL, [Description] nvarchar(max) NULL, [IconName] nvarchar(max) NULL,
    [ProfileKeyType] tinyint NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[Role] ([RoleId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Name] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL, [BranchId] int NOT NULL, [IsTeacher] bit NOT NULL, [IsStudent] bit NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[RoleOperation] ([RoleId] int NOT NULL, [OperationId] int NOT NULL);
CREATE TABLE [Membership].[RoleOperationTemplate] ([RoleOperationTemplateId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RoleId] int NOT NULL, [OperationId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[User] ([UserId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Username] nvarchar(256) NOT NULL,
    [Password] nvarchar(max) NULL, [Email] nvarchar(max) NULL, [SecurityQuestion] nvarchar(max) NULL,
    [Answer] nvarchar(max) NULL, [IsLockedOut] bit NOT NULL, [IsActive] bit NOT NULL, [LastLoginDate] datetime NULL,
    [LastPasswordChangeDate] datetime NULL, [FirstName] nvarchar(max) NULL, [LastName] nvarchar(max) NULL,
    [IdentityCode] nvarchar(max) NULL, [FullName] nvarchar(max) NULL, [IsEmailConfirmed] bit NOT NULL,
    [ResourceId] uniqueidentifier NOT NULL, [PassportNumber] nvarchar(max) NULL, [DisplayName] nvarchar(max) NULL,
    [CreateType] int NULL, [ValidatedWithCaldabexLMS] bit NULL, [LastActivityDate] datetime NULL,
    [TokenCreationDate] datetime NULL, [OtpCode] int NULL, [OtpExpireDate] datetime NULL, [OtpCodeSendCount] int NOT NULL,
    [Biography] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[UserBranch] ([UserId] int NOT NULL, [BranchId] int NOT NULL, PRIMARY KEY ([UserId], [BranchId]));
CREATE TABLE [Membership].[UserConfirmation] ([UserConfirmationId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ConfirmationKey] nvarchar(max) NULL, [ConfirmationType] tinyint NOT NULL, [UserId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[UserDetail] ([UserDetailId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IdentificationNumber] nvarchar(max) NULL, [BirthDate] datetime NULL, [Mobile] nvarchar(max) NULL,
    [FatherName] nvarchar(max) NULL, [NationalCode] nvarchar(max) NULL, [Gender] int NULL, [Code] nvarchar(max) NULL,
    [UserId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[UserGroup] ([UserGroupId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [CreatorId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[UserGroupMember] ([UserId] int NOT NULL, [UserGroupId] int NOT NULL);
CREATE TABLE [Membership].[UserInformation] ([UserInformationId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Mobile] nvarchar(max) NULL, [MedicalCouncil] nvarchar(max) NULL, [YearOfBirth] int NOT NULL, [Sex] bit NOT NULL,
    [IsGovernmental] bit NOT NULL, [IsPrivate] bit NOT NULL, [ExpertLevel] int NOT NULL, [Village] nvarchar(max) NULL,
    [ExpertType] nvarchar(max) NULL, [ProvinceId] int NOT NULL, [CityId] int NOT NULL, [UserId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[UserProfile] ([UserProfileId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [KeyValue] nvarchar(max) NULL,
    [ProfileKeyId] int NOT NULL, [UserId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[UserRole] ([UserId] int NOT NULL, [RoleId] int NOT NULL, [EntityId] int NOT NULL,
    [UserRoleId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [EntityType] int NOT NULL, [Source] int NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[UserStatus] ([UserStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [BranchId] int NOT NULL, [UserStatusTypeId] int NOT NULL, [StatusStartDate] datetime NULL, [StatusEndDate] datetime NULL,
    [Description] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Membership].[UserStatusType] ([UserStatusTypeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Title] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Message].[Message] ([MessageId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Subject] nvarchar(max) NULL,
    [Body] nvarchar(max) NULL, [ParentId] int NULL, [EntityType] int NOT NULL, [EntityId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Message].[MessageAttachmentFile] ([MessageId] int NOT NULL, [AttachmentFileId] int NOT NULL,
    PRIMARY KEY ([MessageId], [AttachmentFileId]));
CREATE TABLE [Message].[MessageMessageTag] ([MessageTagId] int NOT NULL, [MessageId] int NOT NULL);
CREATE TABLE [Message].[MessageSetting] ([MessageSettingId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [MessageSortingStatus] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Message].[MessageTag] ([MessageTagId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [Title] nvarchar(max) NULL, [ColorHashCode] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Message].[UserRecipientMessageBox] ([UserRecipientMessageBoxId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] int NOT NULL, [IsRead] bit NOT NULL, [IsArchived] bit NOT NULL, [MessageId] int NOT NULL, [IsDeleted] bit NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Message].[UserSenderMessageBox] ([UserSenderMessageBoxId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] int NOT NULL, [IsArchived] bit NOT NULL, [MessageId] int NOT NULL, [IsRead] bit NOT NULL, [IsDeleted] bit NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Notification].[Notification] ([NotificationId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [NotifierUserId] int NOT NULL, [TargetMedia] tinyint NOT NULL, [NotificationTemplate] smallint NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Notification].[NotificationEntity] ([NotificationEntityId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Order] int NOT NULL, [EntityId] int NOT NULL, [EntityType] int NOT NULL, [NotificationId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Notification].[NotificationReciever] ([NotificationRecieverId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsRead] bit NOT NULL, [RecieverUserId] int NOT NULL, [NotificationId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Patch].[Patch] ([PatchId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Version] nvarchar(max) NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Payment].[CumulativeDynamicPay] ([CumulativeDynamicPayId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CompanyName] nvarchar(max) NULL, [PercentagOfCompany] real NOT NULL, [SettleIdCode] int NOT NULL, [BranchId] int NOT NULL,
    [TerminalId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Payment].[Payment] ([PaymentId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [Amount] real NOT NULL, [SaleRefrenceId] nvarchar(max) NULL, [PaymentProvider] int NOT NULL, [PaymentStatus] int NULL,
    [ReferenceNumber] nvarchar(max) NULL, [TerminalId] int NOT NULL, [DepositNumber] nvarchar(max) NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Payment].[TakeCourcePayment] ([PaymentId] int NOT NULL, [TakeCourseId] int NOT NULL,
    PRIMARY KEY ([PaymentId], [TakeCourseId]));
GO
CREATE TABLE [Practice].[Practice] ([PracticeId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL, [Score] real NULL, [StartDate] datetime NULL, [EndDate] datetime NULL,
    [AnswerViewType] int NOT NULL, [Answer] nvarchar(max) NULL, [PresentedLessonId] int NOT NULL, [UserId] int NOT NULL,
    [AnswerViewDate] datetime NULL, [IsPossibleToAttachFileToAnswer] bit NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Practice].[PracticeActivityStatus] ([PracticeActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PracticeId] int NOT NULL, [UserId] int NOT NULL, [Status] int NOT NULL, [IsViewed] bit NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Practice].[PracticeAnswer] ([PracticeAnswerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [PracticeId] int NOT NULL,
    [UserId] int NOT NULL, [SentAnswer] nvarchar(max) NULL, [IsRead] bit NULL, [IsElected] bit NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Practice].[PracticeAnswerAttachmentFile] ([PracticeAnswerId] int NOT NULL, [AttachmentFileId] int NOT NULL);
CREATE TABLE [Practice].[PracticeAnswerFeedBack] ([PracticeAnswerFeedbackId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PracticeAnswerId] int NOT NULL, [Feedback] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Practice].[PracticeAnswerFeedbackAttachmentFile] ([PracticeAnswerFeedbackId] int NOT NULL,
    [AttachmentFileId] int NOT NULL);
CREATE TABLE [Practice].[PracticeAnswerScore] ([PracticeAnswerScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Score] real NOT NULL, [PracticeAnswerId] int NOT NULL, [ScoreCreatorId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Practice].[PracticeAnswerScoreLog] ([PracticeAnswerScoreLogId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] int NOT NULL, [PracticeAnswerScoreId] int NOT NULL, [NewScore] real NOT NULL, [OldScore] real NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Practice].[PracticeAttachmentFile] ([PracticeAttachmentFileId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PracticeId] int NOT NULL, [AttachmentFileId] int NOT NULL, [Type] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Practice].[PracticeCompletionCondition] ([PracticeCompletionConditionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Condition] int NOT NULL, [PercentageOfRequiredScore] int NULL, [PracticeId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Practice].[PracticePoint] ([PracticePointId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [PracticeId] int NOT NULL,
    [UserId] int NOT NULL, [Point] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Project].[Project] ([ProjectId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL, [Score] real NULL, [StartDate] datetime NULL, [EndDate] datetime NULL,
    [AnswerViewType] int NOT NULL, [AnswerViewDate] datetime NULL, [Answer] nvarchar(max) NULL, [PresentedLessonId] int NOT NULL,
    [UserId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Project].[ProjectActivityStatus] ([ProjectActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProjectId] int NOT NULL, [UserId] int NOT NULL, [IsViewed] bit NOT NULL, [Status] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Project].[ProjectAnswer] ([ProjectAnswerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ProjectId] int NOT NULL,
    [UserId] int NOT NULL, [SentAnswer] nvarchar(max) NULL, [IsRead] bit NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Project].[ProjectAnswerAttachmentFile] ([ProjectAnswerId] int NOT NULL, [AttachmentFileId] int NOT NULL);
CREATE TABLE [Project].[ProjectAnswerFeedback] ([ProjectAnswerFeedbackId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProjectAnswerId] int NOT NULL, [Feedback] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Project].[ProjectAnswerFeedbackAttachmentFile] ([ProjectAnswerFeedbackId] int NOT NULL,
    [AttachmentFileId] int NOT NULL);
CREATE TABLE [Project].[ProjectAttachmentFile] ([ProjectId] int NOT NULL, [AttachmentFileId] int NOT NULL, [Type] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Project].[ProjectCompletionCondition] ([Condition] int NOT NULL, [PercentageOfRequiredScore] int NULL,
    [ProjectId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Project].[ProjectScore] ([ProjectScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Score] real NOT NULL,
    [ProjectId] int NOT NULL, [ScoreCreatorId] int NOT NULL, [UserId] int NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Project].[ProjectScoreLog] ([ProjectScoreLogId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [ProjectScoreId] int NOT NULL, [NewScore] real NOT NULL, [OldScore] real NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [QA].[QuestionAnswer] ([QuestionAnswerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Answer] nvarchar(max) NULL,
    [UserCreatorId] int NOT NULL, [UserQuestionId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [QA].[UserQuestion] ([UserQuestionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [QuestionText] nvarchar(max) NULL,
    [UserCreatorId] int NOT NULL, [BranchId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Resource].[ResourceKey] ([ResourceKeyId] uniqueidentifier NOT NULL PRIMARY KEY, [Key] nvarchar(450) NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Resource].[ResourceValue] ([ResourceValueId] uniqueidentifier NOT NULL PRIMARY KEY, [Value] nvarchar(max) NULL,
    [ResourceKeyId] uniqueidentifier NOT NULL, [BranchId] int NOT NULL, [LanguageId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Scorm].[Scorm] ([ScormId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ScormTitle] nvarchar(max) NULL,
    [ScormDescription] nvarchar(max) NULL, [OrganizationCount] int NULL, [FileName] nvarchar(max) NULL, [Score] real NULL,
    [StartDate] datetime NULL, [EndDate] datetime NULL, [IsPublic] bit NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Scorm].[ScormActivityStatus] ([ScormActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ScormId] int NOT NULL, [UserId] int NOT NULL, [Status] int NOT NULL, [IsViewed] bit NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Scorm].[ScormPoint] ([ScormPointId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ScormId] int NOT NULL,
    [UserId] int NOT NULL, [Point] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Scorm].[ScormScore] ([ScormScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ScormId] int NOT NULL,
    [UserId] int NOT NULL, [Score] real NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Security].[SessionAgentRestriction] ([SessionAgentRestrictionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Agent] nvarchar(max) NULL, [SessionRestrictionStatus] int NOT NULL, [BranchId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Security].[SessionIpRestriction] ([SessionIpRestrictionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IpRange] nvarchar(max) NULL, [SessionRestrictionStatus] int NOT NULL, [BranchId] int NOT NULL, [EndDate] datetime NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Security].[SessionTimeRestriction] ([SessionTimeRestrictionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StartTime] datetime NOT NULL, [EndTime] datetime NOT NULL, [SessionRestrictionStatus] int NOT NULL, [BranchId] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Setting].[Definition] ([DefinitionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Description] nvarchar(max) NULL,
    [DefinitionName] nvarchar(200) NOT NULL, [DefinitionTitle] nvarchar(max) NULL, [Type] int NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Setting].[Setting] ([SettingId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [DefinitionId] int NOT NULL,
    [BranchId] int NOT NULL, [SettingValue] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Setting].[SettingCategory] ([DefinitionId] int NOT NULL, [SettingGroupId] int NOT NULL);
CREATE TABLE [Setting].[SettingGroup] ([SettingGroupId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [ParentId] int NULL,
    [SettingGroupTitle] nvarchar(max) NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Skyroom].[DepartmentSkyroom] ([DepartmentSkyroomId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(max) NULL, [Password] nvarchar(max) NULL, [ServiceUrl] nvarchar(max) NULL, [DepartmentId] int NOT NULL,
    [ServiceId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Skyroom].[SectionDetailSkyroomActivityStatus] (
    [SectionDetailSkyroomActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [SectionDetailSkyroomSessionId] int NOT NULL,
    [UserId] int NOT NULL, [Status] int NOT NULL, [IsViewed] bit NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Skyroom].[SectionDetailSkyroomPoint] ([SectionDetailSkyroomPointId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SectionDetailSkyroomSessionId] int NOT NULL, [UserId] int NOT NULL, [Point] int NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Skyroom].[SectionDetailSkyroomScore] ([SectionDetailSkyroomScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SectionDetailSkyroomSessionId] int NOT NULL, [UserId] int NOT NULL, [Score] real NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Skyroom].[SectionDetailSkyroomSession] ([SectionDetailSkyroomSessionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [StartDate] datetime NOT NULL, [Duration] int NOT NULL, [Title] nvarchar(max) NULL, [Description] nvarchar(max) NULL,
    [SectionDetailId] int NOT NULL, [Score] real NULL, [SkyroomId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Skyroom].[Skyroom] ([SkyroomId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Url] nvarchar(max) NULL, [IsAllowedToGuestLogin] bit NOT NULL, [IsOPLoginFirst] bit NOT NULL, [UserCount] int NULL,
    [EntityId] int NOT NULL, [EntityType] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Skyroom].[SkyroomParticipant] ([SkyroomParticipantId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SkyroomRoleType] int NOT NULL, [SkyroomId] int NOT NULL, [UserId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [Survey].[MatrixSurveyChoice] ([MatrixSurveyChoiceId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SurveyId] int NOT NULL, [Title] nvarchar(max) NULL, [Score] real NULL, [SurveyQuestionId] int NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Survey].[Survey] ([SurveyId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL, [Score] real NULL, [StartDate] datetime NULL, [EndDate] datetime NULL,
    [IsResultViewableToUsers] bit NOT NULL, [IsMatrix] bit NOT NULL, [EntityType] int NOT NULL, [EntityId] int NOT NULL,
    [EditableAfterAnswering] bit NULL, [AddComments] bit NULL, [ResultViewType] int NULL, [ResultViewDate] datetime NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Survey].[SurveyActivityStatus] ([SurveyActivityStatusId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SurveyId] int NOT NULL, [UserId] int NOT NULL, [Status] int NOT NULL, [IsViewed] bit NOT NULL,
    [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Survey].[SurveyAnswer] ([SurveyAnswerId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [SurveyQuestionId] int NOT NULL, [MatrixSurveyChoiceId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [Survey].[SurveyComment] ([SurveyCommentId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Comment] nvarchar(max) NULL,
    [SurveyId] int NOT NULL, [UserId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Survey].[SurveyPoint] ([SurveyPointId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [SurveyId] int NOT NULL,
    [UserId] int NOT NULL, [Point] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Survey].[SurveyQuestion] ([SurveyQuestionId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [SurveyId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Survey].[SurveyScore] ([SurveyScoreId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [SurveyId] int NOT NULL,
    [UserId] int NOT NULL, [Score] real NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [Survey].[SurveyScoreLog] ([SurveyScoreLogId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [UserId] int NOT NULL,
    [SurveyScoreId] int NOT NULL, [NewScore] real NOT NULL, [OldScore] real NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE TABLE [VirtualClass].[Meeting] ([MeetingId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL, [Url] nvarchar(max) NULL, [PrincipalId] nvarchar(max) NULL, [Capacity] int NOT NULL,
    [Language] nvarchar(max) NULL, [MeetingGroupId] int NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
CREATE TABLE [VirtualClass].[MeetingGroup] ([MeetingGroupId] int IDENTITY(1,1) NOT NULL PRIMARY KEY, [Title] nvarchar(max) NULL,
    [PresentedLessonId] int NOT NULL, [CreateDateTime] datetime NOT NULL, [UpdateDateTime] datetime NULL);
CREATE TABLE [VirtualClass].[MeetingParticipant] ([MeetingParticipantId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MeetingId] int NOT NULL, [UserId] int NOT NULL, [MeetingRoleType] smallint NOT NULL, [CreateDateTime] datetime NOT NULL,
    [UpdateDateTime] datetime NULL);
GO
CREATE UNIQUE INDEX [UX_User_Username] ON [Membership].[User] ([Username]);
CREATE UNIQUE INDEX [UX_ResourceKey_Key] ON [Resource].[ResourceKey] ([Key]);
CREATE UNIQUE INDEX [UX_Definition_DefinitionName] ON [Setting].[Definition] ([DefinitionName]);
CREATE UNIQUE INDEX [UX_Setting_DefinitionId_BranchId] ON [Setting].[Setting] ([DefinitionId], [BranchId]);
CREATE UNIQUE INDEX [UX_Lesson_BranchId_LessonCode] ON [LMS].[Lesson] ([BranchId], [LessonCode]);
CREATE UNIQUE INDEX [UX_Term_BranchId_TermCode] ON [LMS].[Term] ([BranchId], [TermCode]);
GO
