/*
 * Generic int-keyed repository for content point records, with no extra members.
 */
using Data.Repository;
using Model.Attachment;
namespace Data.Attachment.ContentPoint;

public class ContentPointRepository:GenericRepository<Model.Attachment.ContentPoint,int>, IContentPointRepository
{
}
