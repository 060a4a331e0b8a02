using Framework.AdobeConnect;

namespace Service.Department.DepartmentVc;

public interface IDepartmentVcService
{
    /// <summary>
    /// The Adobe Connect server of the presented lesson's department (Department.DepartmentVc), or null when it
    /// has none.
    /// </summary>
    AdobeConnectConection GetByPresentedLessonId(int? presentedLessonId);
}
