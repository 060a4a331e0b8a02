/*
 * Looks up a presented lesson's Adobe Connect connection through the department VC repository.
 */
using Data.UnitOfWork;
using Framework.AdobeConnect;

namespace Service.Department.DepartmentVc;

public class DepartmentVcService : IDepartmentVcService
{
    private readonly IUnitOfWork _unitOfWork;

    public DepartmentVcService(IUnitOfWork unitOfWork)
    {
        _unitOfWork = unitOfWork;
    }

    public AdobeConnectConection GetByPresentedLessonId(int? presentedLessonId)
    {
        // A null lesson id is sent as 0.
        return _unitOfWork.DepartmentVcRepository.GetByPresentedLessonId(presentedLessonId ?? 0);
    }
}
