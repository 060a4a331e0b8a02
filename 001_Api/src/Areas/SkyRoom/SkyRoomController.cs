/*
 * Serves the online room sessions for the current user. These are a cached dashboard widget, lists
 * of current and past sessions, session detail and an entry endpoint that returns a login URL.
 * Each endpoint first checks an operation permission through HasAccess, on the branch or on the
 * class (presented lesson), and then hands a request built from BaseRequest to ISkyRoomService.
 * Entering a room runs in a fixed order: load the session detail, pick the service settings for
 * the class, resolve the external room id and user id by JSON POST calls through ReturnResponse,
 * record a Started activity status, and finally request the login URL.
 */
using Framework;
using Framework.Utility;
using Microsoft.AspNetCore.Mvc;
using Service.SkyRoom.SkyRoom;
using Service.SkyRoom.SkyRoom.Request;
using Framework.Cache;
using Framework.Enums;
using Framework.Helper;
using Framework.Log;
using Framework.Setting;
using Newtonsoft.Json;
using Service.Report;
using Service.Report.Report.Request;
using Service.Report.Report.Dtos;
using System.Net.Http.Json;
using Service.SkyRoom.SkyRoom.Dtos;
using Service.SkyRoom.SkyRoom.Response;

namespace Api.Areas.SkyRoom;

[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class SkyRoomController : BaseApi
{
    #region Constructor

    private readonly ISkyRoomService _skyRoomService;

    public SkyRoomController(ISkyRoomService skyRoomService)
    {
        _skyRoomService = skyRoomService;
    }

    #endregion

    #region GetSkyRoomWidget

    /// <summary>
    /// دریافت جلسات "اسکای روم" جاری در داشبورد
    /// </summary>
    [HttpGet("GetSkyRoomWidget")]
    public IActionResult GetSkyRoomWidget()
    {
        // The permission check comes before the cache read, so a cached widget is only returned to
        // callers who hold the operation on this branch.
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, (int)EOperation.ReportSkyroomDetail))
        {
            return AccessDenyResult();
        }

        // The key holds both branch and user, so each user gets a separate entry per branch; for
        // branch 3 and user 17 it is "Api-BranchId:3-GetSkyRoomWidget:UserId:17-".
        string cacheKey =
            $"Api-BranchId:{BaseRequest.BranchId}-GetSkyRoomWidget:UserId:{BaseRequest.CurrentUser.UserId}-";

        var response = CacheManager.Read(cacheKey);

        if (response == null)
        {
            var result = _skyRoomService.GetSkyRoomWidget(new GetSkyRoomWidgetRequest(BaseRequest));
            response = result;

            // Only a non-empty widget is cached, so an empty result is fetched again on the next
            // call instead of being held for the cache window.
            if (result.Items.Any())
            {
                CacheManager.Write(cacheKey, response, ECacheTime.Minute0To15);
            }
        }

        return BaseResult(response);
    }

    #endregion

    #region FetchCurrentSkyRoomList

    /// <summary>
    /// دریافت لیست جلسات "اسکای روم" جاری
    /// </summary>
    [HttpPost("FetchCurrentSkyRoomList")]
    public IActionResult FetchCurrentSkyRoomList([FromBody] CollectionHelper request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, (int)EOperation.ListCurrentSkyroom))
        {
            return AccessDenyResult();
        }

        // The widget request type is reused here and carries the posted CollectionHelper to the
        // service.
        var response = _skyRoomService.GetCurrentSkyRoomList(new GetSkyRoomWidgetRequest(BaseRequest)
        {
            CollectionHelper = request
        });

        return BaseResult(response);
    }

    #endregion

    #region FetchPastSkyRoomList

    /// <summary>
    /// دریافت لیست جلسات "اسکای روم" قبلی
    /// </summary>
    [HttpPost("FetchPastSkyRoomList")]
    public IActionResult FetchPastSkyRoomList([FromBody] CollectionHelper request)
    {
        if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, (int)EOperation.ListPastSkyroom))
        {
            return AccessDenyResult();
        }

        var response = _skyRoomService.GetPastSkyRoomList(new GetSkyRoomWidgetRequest(BaseRequest)
        {
            CollectionHelper = request
        });

        return BaseResult(response);
    }

    #endregion

    #region GetSkyroomDetail

    [HttpGet("GetSkyroomDetail")]
    public IActionResult GetSkyroomDetail([FromQuery] int? sectionDetailSkyroomSessionId, int? presentedLessonId)
    {
        // Both ids are required; if either is missing the call fails with OperationFailed before
        // any permission check.
        if (!sectionDetailSkyroomSessionId.HasValue || !presentedLessonId.HasValue)
        {
            return BaseResult(
                new MessageResponse<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.OperationFailed)));
        }

        // Permission is checked against the class (presented lesson), not the branch.
        if (!HasAccess(presentedLessonId.Value, EEntityType.Class, (int)EOperation.EnterSkyroom))
        {
            return AccessDenyResult();
        }

        var response = _skyRoomService.GetSkyroomDetail(new GetSkyroomDetailRequest(BaseRequest)
        {
            SectionDetailSkyroomSessionId = sectionDetailSkyroomSessionId.Value,
            PresentedLessonId = presentedLessonId.Value
        });

        return BaseResult(response);
    }

    #endregion

    #region EnterSkyroom

    [HttpGet("EnterSkyroom")]
    public IActionResult EnterSkyroom([FromQuery] int? sectionDetailSkyroomSessionId, int? presentedLessonId,
        string skyroomUrl)
    {
        // Missing ids become 0 here rather than being rejected. The status of this result is
        // examined only after the room and user lookups below.
        var request = _skyRoomService.GetSkyroomDetail(new GetSkyroomDetailRequest(BaseRequest)
        {
            SectionDetailSkyroomSessionId = sectionDetailSkyroomSessionId.GetValueOrDefault(),
            PresentedLessonId = presentedLessonId.GetValueOrDefault()
        });

        if (!HasAccess(presentedLessonId.GetValueOrDefault(), EEntityType.Class, (int)EOperation.EnterSkyroom))
        {
            return AccessDenyResult();
        }

        // Returns the department's own settings for the class, or the global cached definitions;
        // only ServiceUrl is used in this method.
        var skyRoomSetting = GenerateSkyroomUrl(presentedLessonId.GetValueOrDefault());


        // Both lookup helpers return -1 on any exception, including a response without a "result"
        // key or with an unexpected JSON shape.
        int roomId = GetSkyroomIdByUrl(skyroomUrl, skyRoomSetting.ServiceUrl);
        if (roomId == -1)
        {
            return BaseResult(
                new MessageResponse<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.SkyroomRoomNameNotFound)));
        }

        // The user name is lowercased here, and the helper prefixes and lowercases it again before
        // the lookup.
        int skayroomUserId = GetSkyroomUserIdByUserName(BaseRequest.CurrentUser.UserName.ToLower(),
            skyRoomSetting.ServiceUrl);
        if (skayroomUserId == -1)
        {
            return BaseResult(
                new MessageResponse<BaseMessage>(GenerateMessageResponse(EBaseMessageStatusCode.SkyroomUserNotFound)));
        }

        // Visitor is only a starting value; on a successful detail it is replaced by the role from
        // the session detail.
        var skyroomStatus = ESkyroomRoleType.Visitor;
        // A failed detail is returned as is, before the activity record is written, so no Started
        // status is stored for it.
        if (request.MessageResponse.StatusCode != EBaseMessageStatusCode.OperationSuccess)
        {
            return BaseResult(request);
        }

        skyroomStatus = request.Skyroom.SkyroomRoleType;
        // The Started status is written before the login URL is requested. If the URL call fails,
        // the record stays and the response still goes out, with a null SkyroomLoginUrl.
        _skyRoomService.CreateSectionDetailSkyroomActivityStatus(
            new CreateSectionDetailSkyroomActivityStatusRequest(BaseRequest)
            {
                SectionDetailSkyroomSessionId = sectionDetailSkyroomSessionId.GetValueOrDefault(),
                Status = EActivityStatus.Started,
                PresentedLessonId = presentedLessonId.GetValueOrDefault()
            });

        // The login URL is set on the detail DTO, so the client receives the detail and the URL in
        // one response.
        request.Skyroom.SkyroomLoginUrl = GetSkyroomLoginUrl(skyRoomSetting.ServiceUrl, roomId, skayroomUserId,
            skyroomStatus, request.Skyroom.IsAllowedToGuestLogin);

        return BaseResult(request);
    }

    #endregion

    #region PrivateMethod

    /// <summary>
    /// Sends the "getUser" action with the prefixed, lowercased user name. It takes the first child
    /// of "result", then the first child of that child's value, which must be a container, and
    /// converts it to int; any other shape throws and yields -1.
    /// </summary>
    private int GetSkyroomUserIdByUserName(string userName, string serviceUrl)
    {
        try
        {
            #region GetSkyroomUserId

            Dictionary<string, object> parammz = new Dictionary<string, object>();

            // The prefix comes from the cached definitions and is placed in front of the user name
            // below.
            string skyroomUserNamePrefix =
                GetCacheDefinition(DefinitionConstant.SkyroomUserNamePrefix) ?? "".ToLower();

            string skyroomUserName = skyroomUserNamePrefix + userName.ToLower();
            parammz.Add("username", skyroomUserName.ToLower());

            var result = ReturnResponse(serviceUrl, "getUser", parammz);


            var value = result["result"];


            var jobject = (Newtonsoft.Json.Linq.JContainer)value;
            var token = ((Newtonsoft.Json.Linq.JToken)jobject).First;

            return Convert.ToInt32(((Newtonsoft.Json.Linq.JContainer)((Newtonsoft.Json.Linq.JToken)token).First).First);

            #endregion
        }
        catch (Exception)
        {
            return -1;
        }
    }


    /// <summary>
    /// Same lookup pattern as GetSkyroomUserIdByUserName, but with the "getRoom" action and the
    /// room name taken from the client's skyroomUrl.
    /// </summary>
    private int GetSkyroomIdByUrl(string skyroomUrl, string serviceUrl)
    {
        try
        {
            #region GetSkyroomIdByUrl

            Dictionary<string, object> parammz = new Dictionary<string, object>();
            parammz.Add("name", skyroomUrl);

            var result = ReturnResponse(serviceUrl, "getRoom", parammz);


            var value = result["result"];


            var jobject = (Newtonsoft.Json.Linq.JContainer)value;

            var token = ((Newtonsoft.Json.Linq.JToken)jobject).First;

            return
                Convert.ToInt32(((Newtonsoft.Json.Linq.JContainer)((Newtonsoft.Json.Linq.JToken)token).First).First);

            #endregion
        }
        catch (System.Exception)
        {
            return -1;
        }
    }


    /// <summary>
    /// Asks the service for the setting of the department that owns the class. When the service
    /// returns a null DepartmentSkyroom, it builds one from the cached global user name, password
    /// and service URL.
    /// </summary>
    private DepartmentSkyroomDto GenerateSkyroomUrl(int presentedLessonId)
    {
        var dto = _skyRoomService.GetDepartmentSkyroomSettingByDepartmentId(
            new GetDepartmentSkyroomRequest(BaseRequest)
            {
                PresentedLessonId = presentedLessonId
            }).DepartmentSkyroom;
        if (dto != null)
        {
            return dto;
        }

        dto = new DepartmentSkyroomDto()
        {
            UserName = GetCacheDefinition(DefinitionConstant.SkyroomUserName),
            Password = GetCacheDefinition(DefinitionConstant.SkyroomPassword),
            ServiceUrl = GetCacheDefinition(DefinitionConstant.SkyroomServeUrl)
        };

        return dto;
    }

    /// <summary>
    /// Posts {action, params} as JSON and blocks until the reply arrives. On success the body is
    /// deserialized into a dictionary. A non-success status or a network error returns a dictionary
    /// holding only "Message", so callers that index "result" throw and GetSkyroomLoginUrl gets
    /// null.
    /// </summary>
    private Dictionary<string, object> ReturnResponse(string aPIUrl, string action,
        Dictionary<string, object> paramz)
    {
        using (var client = new HttpClient())
        {
            try
            {
                var request = client.PostAsJsonAsync(aPIUrl, new
                {
                    action = action,
                    @params = paramz
                });
                // Blocking with Wait wraps failures in AggregateException, which is the type the
                // catch below handles.
                request.Wait();

                var response = request.Result;
                if (response.IsSuccessStatusCode)
                {
                    string value = response.Content.ReadAsStringAsync().Result;

                    Dictionary<string, object> result =
                        JsonConvert.DeserializeObject<Dictionary<string, object>>(value);
                    return result;
                }
                else
                {
                    return new Dictionary<string, object>() { { "Message", "Internal Server Error" } };
                }
            }
            catch (AggregateException e)
            {
                // Network failures are logged with the current request before the "Network Error"
                // dictionary is returned.
                Rabbit.CreateErrorLog(BaseRequest, e, new DefaultHttpContext());
                return new Dictionary<string, object>() { { "Message", "Network Error" } };
            }
        }
    }

    private string GetSkyroomLoginUrl(string serviceUrl, int roomId, int userId, ESkyroomRoleType status,
        bool isAllowedToGuestLogin)
    {
        Dictionary<string, object> parammz = new Dictionary<string, object>();
        parammz.Add("room_id", roomId);
        parammz.Add("user_id", userId);

        // The lowercased user name is used as the nickname only when Name and Family both equal
        // the empty string; otherwise the nickname is "Name Family".
        if (BaseRequest.CurrentUser.Name == string.Empty && BaseRequest.CurrentUser.Family == string.Empty)
        {
            parammz.Add("nickname", BaseRequest.CurrentUser.UserName.ToLower());
        }
        else
        {
            parammz.Add("nickname", BaseRequest.CurrentUser.Name + " " + BaseRequest.CurrentUser.Family);
        }

        parammz.Add("access", status);
        // When guest login is allowed the URL admits 999 concurrent logins, otherwise 1.
        if (isAllowedToGuestLogin)
        {
            parammz.Add("concurrent", 999);
        }
        else
        {
            parammz.Add("concurrent", 1);
        }

        parammz.Add("language", "fa");
        parammz.Add("ttl", 3600);
        var result = ReturnResponse(serviceUrl, "createLoginUrl", parammz);
        // Returns null when the reply lacks "result", for example after an HTTP error.
        return result.TryGetValue("result", out var value) ? value?.ToString() : null;
    }

    #endregion
}
