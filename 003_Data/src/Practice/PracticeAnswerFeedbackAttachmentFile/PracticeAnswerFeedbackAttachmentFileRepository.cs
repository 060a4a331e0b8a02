/*
 * Repository for feedback attachment files of practice answers, using only the operations
 * inherited from GenericRepository.
 */
using Data.Repository;
using Data.Practice.PracticeAnswer.Dto;
using Model.Practice;

namespace Data.Practice.PracticeAnswerFeedbackAttachmentFile;

public class PracticeAnswerFeedbackAttachmentFileRepository : GenericRepository<Model.Practice.PracticeAnswerFeedbackAttachmentFile, int>, IPracticeAnswerFeedbackAttachmentFileRepository
{
}
