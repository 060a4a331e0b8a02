/*
 * Repository contract for int-keyed PracticeAnswerFeedbackAttachmentFile models, adding nothing to
 * IGenericRepository's members.
 */
using Data.Repository;

namespace Data.Practice.PracticeAnswerFeedbackAttachmentFile;

public interface IPracticeAnswerFeedbackAttachmentFileRepository : IGenericRepository<Model.Practice.PracticeAnswerFeedbackAttachmentFile, int>
{
}
