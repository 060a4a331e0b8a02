/*
 * Manages terms: listing, adding, editing and deleting them, plus the caller's term list and term
 * workbooks. Each action checks an LMS operation permission for the branch in BaseRequest before
 * calling ITermService, building a fresh request from BaseRequest with the body fields copied
 * across. The four admin actions return AccessDenyResult first, while the three user reads call
 * the service inside the permitted branch and fall through to AccessDenyResult otherwise.
 */
using Framework.Base;
using Framework.Enums;
using Api.Base;
using Service.LMS.Term;
using Microsoft.AspNetCore.Mvc;
using Service.LMS.Term.Request;

namespace Api.Areas.LMS
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class TermController : BaseApi
    {
        #region Field
        private readonly ITermService _termService;
        #endregion

        #region Constructor
        public TermController(ITermService termService)
        {
            _termService = termService;
        }
        #endregion

        #region Methods

        /// <summary>
        /// دریافت لیست ترم ها
        /// </summary>
        /// <returns></returns>
        [HttpGet("GetTermList")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult GetTermList()
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.ShowTermList))
            {
                return AccessDenyResult();
            }
            else
            {
                // BaseRequest itself is the service argument, so the client supplies no filter.
                return BaseResult(_termService.GetTermList(BaseRequest));
            }
        }

        /// <summary>
        /// افزودن ترم
        /// </summary>
        /// <returns></returns>
        [HttpPost("AddTerm")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult AddTerm([FromBody] AddTermRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.AddTerm))
            {
                return AccessDenyResult();
            }
            else
            {
                // Titles, code and dates are copied as sent with no checks here; for example, an
                // EndDate before StartDate reaches the service unchanged.
                return BaseResult(_termService.AddTerm(new AddTermRequest(BaseRequest)
                {
                    PersianTermTitle = request.PersianTermTitle,
                    EnglishTermTitle = request.EnglishTermTitle,
                    TermCode = request.TermCode,
                    TermDescription = request.TermDescription,
                    StartDate = request.StartDate,
                    EndDate = request.EndDate
                }));
            }
        }

        
        /// <summary>
        /// ویرایش ترم
        /// </summary>
        /// <returns></returns>
        [HttpPost("UpdateTerm")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult UpdateTerm([FromBody] UpdateTermRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.EditTerm))
            {
                return AccessDenyResult();
            }
            else
            {
                // TermId selects the term, and the remaining fields are the same set AddTerm
                // copies.
                return BaseResult(_termService.UpdateTerm(new UpdateTermRequest(BaseRequest)
                {
                    TermId = request.TermId,
                    PersianTermTitle = request.PersianTermTitle,
                    EnglishTermTitle = request.EnglishTermTitle,
                    TermCode = request.TermCode,
                    TermDescription = request.TermDescription,
                    StartDate = request.StartDate,
                    EndDate = request.EndDate
                }));
            }
        }

        /// <summary>
        /// حذف ترم
        /// </summary>
        /// <returns></returns>
        [HttpPost("DeleteTerm")]
        [ApiExplorerSettings(GroupName = "WelrinixApi")]
        public IActionResult DeleteTerm([FromBody] DeleteTermRequest request)
        {
            if (!HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.DeleteTerm))
            {
                return AccessDenyResult();
            }
            else
            {
                // Only TermId is sent to the service.
                return BaseResult(_termService.DeleteTerm(new DeleteTermRequest(BaseRequest)
                {
                    TermId = request.TermId
                }));
            }
        }

        [HttpGet("GetUserTermWorkBook")]
        public IActionResult GetUserTermWorkBook([FromQuery] int termId)
        {
            // This is gated by DownloadPdf, the same operation as GetUserTermList, while the
            // downloadable variant below needs DownloadTermWorkBook.
            if (HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.DownloadPdf))
            {
                return BaseResult(
                    _termService.GetUserTermWorkBook(new GetUserTermWorkBookRequest(BaseRequest) { TermId = termId }));
            }

            return AccessDenyResult();
        }

        [HttpGet("GetUserTermList")]
        public IActionResult GetUserTermList()
        {
            if (HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.DownloadPdf))
            {
                // The request is built from BaseRequest alone, with no client parameters.
                return BaseResult(_termService.GetUserTermList(new GetUserTermListRequest(BaseRequest)));
            }
            return AccessDenyResult();
        }

        [HttpGet("GetDownloadableUserTermWorkBook")]
        public IActionResult GetDownloadableUserTermWorkBook([FromQuery] int termId)
        {
            if (HasAccess(BaseRequest.BranchId, (int)EEntityType.LMS, (int)EOperation.DownloadTermWorkBook))
            {
                // This reuses GetUserTermWorkBookRequest with the same TermId and differs from
                // GetUserTermWorkBook only in the operation checked and the service method called.
                return BaseResult(
                    _termService.GetDownloadableUserTermWorkBook(new GetUserTermWorkBookRequest(BaseRequest)
                        { TermId = termId }));
            }

            return AccessDenyResult();
        }

        #endregion

    }
}
