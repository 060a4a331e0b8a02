/*
 * Generic int-keyed repository for content score records, with no extra members.
 */
using Data.Repository;
using Model.Attachment;
namespace Data.Attachment.ContentScore;

public class ContentScoreRepository: GenericRepository<Model.Attachment.ContentScore, int>, IContentScoreRepository
{
}
