/*
 * Serves a learner's course-taking flow: reading course info and detail, checking the finish
 * conditions, recording a take-course outcome and reading the factor. TakeCourse and
 * SuccessTakeCourse run the same sequence. They clear the cache, call the take-course service and
 * stop on failure. They then fetch the LMS gamification component and award its points when it is
 * active and within its cap. The info and detail reads are anonymous, and none of the actions here
 * calls HasAccess.
 */
using Framework;
using Framework.Base;
using Framework.Enums;
using Api.Base;
using Service.LMS.TakeCourse;
using Microsoft.AspNetCore.Mvc;
using Service.LMS.TakeCourse.Request;
using Service.LMS.TakeCourse.Response;
using Framework.Cache;
using Framework.Cookie.Request;
using Service.Gamification.Point;
using Service.Gamification.Point.Response;
using Service.Gamification.Point.Request;

namespace Api.Areas.LMS
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class TakeCourseController : BaseApi
    {
        #region Field
        private readonly ITakeCourseService _takeCourseService;
        private readonly IGamificationService _gamificationService; 
        #endregion Field

        #region Constructor
        public TakeCourseController(ITakeCourseService takeCourseService, IGamificationService gamificationService)
        {
            _takeCourseService = takeCourseService;
            _gamificationService = gamificationService;
        }
        #endregion Constructor

        #region Methods
        [HttpGet("GetTakeCourseInfo")]
        [AnonymousAttribute]
        public IActionResult GetTakeCourseInfo(int presentedlessonId)
        {
            // The lesson id goes straight into the request with no check here; an absent query
            // value binds as 0.
            return BaseResult(_takeCourseService.GetTakeCourseInfo(new GetTakeCourseInfoRequest(BaseRequest, presentedlessonId)));
        }
        [HttpGet("GetTakeCourseDetail")]
        [AnonymousAttribute]
        public IActionResult GetTakeCourseDetail(int takeCourseId)
        {
            return BaseResult(_takeCourseService.GetTakeCourseDetail(new GetTakeCourseDetailRequest(BaseRequest, takeCourseId)));
        }
        /// <summary>
        /// رد  وضعیت موفقیت فرد در دوره و در صورت وجود امتیازات 
        /// حیطه گیمیفیکیشن امتیازات فرگیر محاسبه و ذخیره می گردد
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("TakeCourse")]
        public IActionResult TakeCourse(TakeCourseRequest request)
        {
            // Clear is called with no key, so the whole cache is dropped, not just this learner's
            // entries. That also removes cached integration cartable entries, so a pending SSO
            // token will no longer match.
            CacheManager.Clear();

            // Only TakeCourseId is copied from the body; the user context comes from BaseRequest.
            TakeCourseRequest takeCourseRequest = new TakeCourseRequest(BaseRequest) { TakeCourseId = request.TakeCourseId };

            TakeCourseResponse takeCourseReponse = _takeCourseService.TakeCourse(takeCourseRequest);

            // A failed outcome is returned as it is, and no points are awarded.
            if (!takeCourseReponse.MessageResponse.Success)
            {
                return BaseResult(takeCourseReponse);
            }

            GetGamificationComponentResponse component = _gamificationService.GetGamificationComponent(new GetGamificationComponentRequest(BaseRequest)
            {
                GamificationModule = EGamificationModule.LMS
            });

            // Points are awarded only when the component is active and TakenPoint plus Point stays
            // within MaxPoint, or MaxPoint is null. For example, TakenPoint 90, Point 10 and
            // MaxPoint 100 give 100 <= 100, so points are awarded, while TakenPoint 95 gives 105
            // and none are. With MaxPoint null the lifted comparison is false, and the null test
            // alone decides.
            if (component.IsActive &&
                (component.TakenPoint + component.Point <= component.MaxPoint || component.MaxPoint == null))
            {
                // The reply of CreateGamificationPoint is not inspected, so the take-course
                // response is returned whatever the award outcome.
                _gamificationService.
                    CreateGamificationPoint(new CreateGamificationPointRequest(BaseRequest)
                    {
                        Module = EGamificationModule.LMS,
                        Point = component.Point,
                        ComponentId = component.ComponentId
                    });

            }
            return BaseResult(takeCourseReponse);
        }

        [HttpGet("GetFactor")]
        public IActionResult GetFactor([FromQuery] int? takeCourseId)
        {
            // A missing takeCourseId is answered with BAD_REQUEST, so the cast to int below always
            // has a value.
            if (takeCourseId == null)
            {
                return BaseResult(new d<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.BAD_REQUEST)));
            }

            return BaseResult(_takeCourseService.GetFactor(new GetFactorRequest(BaseRequest, (int)takeCourseId)));
        }

        /// <summary>
        /// رصد شرایط برای فعالسازی دکمه اتمام در صفحه قرائت
        /// شرایط زمان/ صفحه/ فیلم/ یا آزمون
        /// </summary>
        /// <param name="takeCourseId"></param>
        /// <returns></returns>
        [HttpGet("CheckTakeCourseCondition")]
        public IActionResult CheckTakeCourseCondition([FromQuery] int takeCourseId)
        {
            // This only evaluates the finish conditions and returns the service reply; it neither
            // clears the cache nor awards points.
            TakeCourseResponse takeCourseReponse = _takeCourseService.CheckTakeCourseCondition
                                                     (new TakeCourseRequest(BaseRequest) { TakeCourseId = takeCourseId });
            return BaseResult(takeCourseReponse);

        }

        /// <summary>
        /// ثبت دوره گذرانی برای کاربر در واحد درسی با وضعیت موفقیت
        /// حیطه گیمیفیکیشن امتیازات فرگیر محاسبه و ذخیره می گردد
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("SuccessTakeCourse")]
        public IActionResult SuccessTakeCourse(TakeCourseRequest request)
        {
            // The whole cache is cleared first, as in TakeCourse.
            CacheManager.Clear();

            // Unlike TakeCourse, SaleRefrenceId from the body is passed on as well.
            TakeCourseRequest takeCourseRequest = new TakeCourseRequest(BaseRequest)
            {
                TakeCourseId = request.TakeCourseId,
                SaleRefrenceId = request.SaleRefrenceId
            };

            TakeCourseResponse takeCourseReponse = _takeCourseService.SuccessTakeCourse(takeCourseRequest);

            if (!takeCourseReponse.MessageResponse.Success)
            {
                return BaseResult(takeCourseReponse);
            }

            GetGamificationComponentResponse component = _gamificationService.GetGamificationComponent(new GetGamificationComponentRequest(BaseRequest)
            {
                GamificationModule = EGamificationModule.LMS
            });

            // The award rule matches TakeCourse: the component must be active, and TakenPoint plus
            // Point must be at most MaxPoint unless MaxPoint is null.
            if (component.IsActive &&
                (component.TakenPoint + component.Point <= component.MaxPoint || component.MaxPoint == null))
            {
                _gamificationService.
                    CreateGamificationPoint(new CreateGamificationPointRequest(BaseRequest)
                    {
                        Module = EGamificationModule.LMS,
                        Point = component.Point,
                        ComponentId = component.ComponentId
                    });

            }
            return BaseResult(takeCourseReponse);
        }

        #endregion Methods


    }
}
