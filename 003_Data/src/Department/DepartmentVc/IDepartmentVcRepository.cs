/*
 * Department VC repository contract resolving an AdobeConnectConection for a given presented
 * lesson.
 */
using Data.Repository;
using Framework.AdobeConnect;

namespace Data.Department.DepartmentVc;

public interface IDepartmentVcRepository : IGenericRepository<Model.Department.DepartmentVc, int>
{
    AdobeConnectConection GetByPresentedLessonId(int presentedLessonId);
}
