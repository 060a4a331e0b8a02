/*
 * Repository contract for int-keyed ProjectAnswerFeedbackAttachmentFile models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Project.ProjectAnswerFeedbackAttachmentFile;

public interface IProjectAnswerFeedbackAttachmentFileRepository : IGenericRepository<Model.Project.ProjectAnswerFeedbackAttachmentFile, int>
{
}
