/*
 * Returns the prerequisites of one section detail within a presented lesson, after a LearningPath
 * permission check.
 */
using Framework.Base;
using Framework.Enums;
using Api.Base;
using Service.LearningPath.SectionDetail;
using Microsoft.AspNetCore.Mvc;
using Service.LearningPath.SectionDetail.Request;
using Service.LearningPath.SectionDetail.Response;

namespace Api.Areas.LearningPath
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class SectionDetailController : BaseApi
    {
        #region Field
        private readonly ISectionDetailService _sectionDetailService;
        #endregion

        #region Constructor
        public SectionDetailController(ISectionDetailService sectionDetailService)
        {
            _sectionDetailService = sectionDetailService;
        }
        #endregion

        #region Methods

        [HttpGet("GetSectionDetailPrerequisite")]
        public IActionResult GetSectionDetailPrerequisite([FromQuery] int sectionDetailId, int presentedLessonId)
        {
            // Access is checked for the GetLearningPath operation with presentedLessonId as the
            // first argument to HasAccess.
            if (!HasAccess(presentedLessonId, (int)EEntityType.LearningPath, (int)EOperation.GetLearningPath))
            {
                return AccessDenyResult();
            }

            // Both query ids are passed as bound; a missing one arrives as 0 and is not rejected
            // here.
            return BaseResult(_sectionDetailService.GetSectionDetailPrerequisite(new GetSectionDetailPrerequisiteRequest(BaseRequest)
            {
                PresentedLessonId = presentedLessonId,
                SectionDetailId = sectionDetailId

            }));
        }

        #endregion
    }
}
