/*
 * Repository for feedback attachment files of project answers, with only the inherited generic
 * operations.
 */
using Data.Repository;
using Model.Project;

namespace Data.Project.ProjectAnswerFeedbackAttachmentFile;

public class ProjectAnswerFeedbackAttachmentFileRepository :
    GenericRepository<Model.Project.ProjectAnswerFeedbackAttachmentFile, int>, IProjectAnswerFeedbackAttachmentFileRepository
{
}
