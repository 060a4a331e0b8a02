/*
 * Serves HTTP endpoints that list Citra sessions, return recordings and playback links, and make
 * sure the current user exists in a Citra room before entering it. Each endpoint either checks
 * HasAccess first or calls ICitraService straight away for local data. It then calls the remote
 * Citra web API through short-lived HttpClient instances, blocking on .Result. GetCitraSetting
 * chooses the lesson's department settings, or cached defaults, and stores the service URL in the
 * CitraUrl field, which the private helpers use to build request URLs. A token from CitraLogin,
 * made with the configured account, authorizes user and room calls, while LoginCurrentUser obtains
 * the current user's own token for links handed back to the client.
 */
using Api.Attributes;
using Framework.Base;
using Framework.Cache;
using Framework.DataContext;
using Framework.Enums;
using Framework.Helper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Model.Dtos.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Service.Citra.Citra;
using Service.Citra.CitraParticipant;
using Service.Lesson;
using Service.Lesson.Dtos;
using Service.Lesson.Request;
using Service.Lesson.Response;
using Service.Research.ResearchActivity.Response;
using Service.Research.ResearchCriteria.Dtos;
using Service.Research.ResearchRecording.Dtos;
using Service.Section.Request;
using Service.Section.Response;
using Service.User.Dtos;
using System.Net.Http.Headers;
using System.Text;
using Framework.Log;
using Service.Citra.Citra.Dtos;
using Service.Citra.Citra.Response;
using Service.Citra.Citra.Request;
using System.Net;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Api.Areas.Citra
{
    /// <summary>
    /// The [controller] token takes the class name without its Controller suffix, so routes resolve
    /// under /api/Citra; GroupName puts these actions in the UI API explorer group.
    /// </summary>
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class CitraController : BaseApi
    {
        private readonly ICitraService _citraService;
        private readonly ICitraParticipantService _citraParticipantService;
        /// <summary>
        /// Base URL of the remote service, empty until GetCitraSetting runs on this instance.
        /// Helpers that read it without loading settings themselves depend on CitraLogin or
        /// GetCitraSetting having run earlier in the same request.
        /// </summary>
        private string CitraUrl = "";


        public CitraController(ICitraService citraService,ICitraParticipantService citraParticipantService)
        {
            _citraParticipantService = citraParticipantService;
            _citraService = citraService;
        }

        [HttpGet("GetCitraWidget")]
        public IActionResult GetCitraWidget()
        {
            // Access is checked against the caller's branch, not a specific lesson.
            if (!HasAccess(BaseRequest.BranchId, EEntityType.CRM, (int)EOperation.GetCitraWidget)) return AccessDenyResult();
            // The key combines branch and user id, so each user gets a separate cached widget per
            // branch.
            var key = $"Api-BranchId:{BaseRequest.BranchId}-GetCitraWidget:UserId:{BaseRequest.CurrentUser.UserId}-";
            object result = CacheManager.Read(key);
            if (result == null)
            {
                var getData = _citraService.GetCitraWidget(new GetCitraWidgetRequest(BaseRequest));
                result = getData;
                // Only non-empty results are cached, so an empty widget is fetched from the
                // service again on every call.
                if (getData.Items.Any())
                {
                    CacheManager.Write(key, result, ECacheTime.FifteenMinutes);
                }
            }

            return BaseResult(result);
        }

        [HttpGet("GetPresentedLessonRecordedRoom")]
        public IActionResult GetPresentedLessonRecordedRoom(int presentedLessonId)
        {
            // Access is checked against the presented lesson itself, using the recorded-room
            // operation.
            if (!HasAccess(presentedLessonId, EEntityType.Lesson_PresentedLesson, (int)EOperation.GetPresentedLessonRecordedRoom)) return AccessDenyResult();


            var getData = _citraService.GetPresentedLessonRecordRoom(new GetCitraWidgetRequest(BaseRequest) { PresentedLessonId = presentedLessonId });
            var list = new List<CitraRecordedDto>();
            // For each room item from the service, this fetches that room's recordings from Citra,
            // which means one login plus one HTTP call per item. It keeps only recordings whose
            // end lies inside the item's StartDate..EndDate, both ends inclusive; for a
            // 10:00–12:00 item, a recording ending 11:30 is kept and one ending 12:05 is dropped.
            var recordedRoomList = getData.Items.Select(item => GetRecordedRoomFromCitra(presentedLessonId, item.RoomId)
                    .Where(k => Convert.ToDateTime(k.endedAt) >= item.StartDate && Convert.ToDateTime(k.endedAt) <= item.EndDate).ToList()).ToList();

            foreach (var recorded in recordedRoomList)
            {
                recorded.ForEach(w =>
                {
                    // Duration is whole minutes, truncated by the int cast: started 10:00:00 and
                    // ended 10:45:50 gives 45.83, stored as 45.
                    w.Duration = (int)(Convert.ToDateTime(w.endedAt).Subtract(Convert.ToDateTime(w.startedAt)).TotalMinutes);
                });

                list.AddRange(recorded);
            }


            // Recordings from all rooms are flattened into one list; an item whose room returned
            // nothing simply adds nothing.
            return BaseResult(new GetCitraRecordedResponse()
            {
                MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Success),
                CitraRecorded = list
            });
        }

        [HttpGet("GetSessionRecordedRoom")]
        public IActionResult GetSessionRecordedRoom(int presentedLessonId,
            int sectionDetailCitraSessionId)
        {
            // Uses the same access operation as GetPresentedLessonRecordedRoom, so anyone allowed
            // to list lesson recordings may list a single session's recordings.
            if (!HasAccess(presentedLessonId, EEntityType.Lesson_PresentedLesson, (int)EOperation.GetPresentedLessonRecordedRoom)) return AccessDenyResult();


            var getData = _citraService.GetSessionRecordedRoom(new GetSessionRecordedRoomRequest(BaseRequest) { PresentedLessonId = presentedLessonId, sectionDetailCitraSessionId = sectionDetailCitraSessionId });
            var list = new List<CitraRecordedDto>();
            // Same window filter as the lesson-wide endpoint, but for one session's room, using
            // that session's StartDate and EndDate.
            var recordedRoomList = GetRecordedRoomFromCitra(presentedLessonId, getData.CitraSession.RoomId)
                    .Where(k => Convert.ToDateTime(k.endedAt) >= getData.CitraSession.StartDate && Convert.ToDateTime(k.endedAt) <= getData.CitraSession.EndDate).ToList();


            recordedRoomList.ForEach(w =>
            {
                w.Duration = (int)(Convert.ToDateTime(w.endedAt).Subtract(Convert.ToDateTime(w.startedAt)).TotalMinutes);
            });

            list.AddRange(recordedRoomList);

            // Unlike the lesson-wide endpoint, the response also carries the session's title.
            return BaseResult(new GetCitraRecordedResponse()
            {
                MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Success),
                CitraRecorded = list,
                SessionTitle = getData.CitraSession.Title
            });
        }

        [HttpGet("GetCitraRecordedLink")]
        public IActionResult GetCitraRecordedLink(int presentedLessonId,
            int citraRecordedId)
        {
            if (!HasAccess(presentedLessonId, EEntityType.Lesson_PresentedLesson, (int)EOperation.GetPresentedLessonRecordedRoom)) return AccessDenyResult();

            // GetCitraSetting supplies ServiceUrl, and LoginCurrentUser logs in as the requesting
            // user, so the link opens the recording with that user's own token.
            var setting = GetCitraSetting(presentedLessonId);
            var token = LoginCurrentUser(presentedLessonId);
            return BaseResult(new GetCitraResponse()
            {
                CitraUrl = setting.ServiceUrl + "/records?file=" + citraRecordedId.ToString() + "&token=" + token,
                MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Success)
            });
        }

        /// <summary>
        /// Returns the recordings Citra reports for one room. CitraLogin runs first and, through
        /// GetCitraSetting, also sets CitraUrl, which the request URL below depends on. A
        /// non-success status or any exception leaves the result as an empty list.
        /// </summary>
        private IEnumerable<CitraRecordedDto> GetRecordedRoomFromCitra(int presentedLessonId, int roomId)
        {
            List<CitraRecordedDto> list = new List<CitraRecordedDto>();
            var token = CitraLogin(presentedLessonId);

            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    // AuthenticationHeaderValue("Authorization", token) produces the header
                    // "Authorization: Authorization <token>", the same form every Citra call here
                    // uses.
                    httpClient.DefaultRequestHeaders.Authorization =
                        new System.Net.Http.Headers.AuthenticationHeaderValue("Authorization", token);
                    HttpResponseMessage response12 =
                        httpClient.GetAsync($"{CitraUrl}/webApi/rooms/recordings?roomId={roomId}").Result;
                    if (response12.IsSuccessStatusCode)
                    {
                        var result = response12.Content.ReadAsStringAsync().Result;
                        CitraResponseDto getEmployeesResponse =
                            JsonConvert.DeserializeObject<CitraResponseDto>(result);

                        // The envelope's Data is turned back into a string and parsed a second
                        // time as the recording list.
                        list = JsonConvert.DeserializeObject<List<CitraRecordedDto>>(getEmployeesResponse.Data.ToString());
                    }
                }

            }
            catch (Exception e)
            {
                return list;
            }

            return list;
        }

        [HttpPost("FetchCurrentCitraList")]
        public IActionResult FetchCurrentCitraList(
            [FromBody] CollectionHelper request)
        {
            // The posted CollectionHelper is passed to the service unchanged; this action only
            // adds the branch access check.
            if (!HasAccess(BaseRequest.BranchId, EEntityType.CRM, (int)EOperation.FetchCurrentCitraList)) return AccessDenyResult();
            return BaseResult(_citraService.GetCurrentCitraList(new GetCitraWidgetRequest(BaseRequest) { CollectionHelper = request }));
        }

        [HttpPost("FetchPastCitraList")]
        public IActionResult FetchPastCitraList(
            [FromBody] CollectionHelper request)
        {
            // Same shape as FetchCurrentCitraList, but it calls the past-session query under its
            // own access operation.
            if (!HasAccess(BaseRequest.BranchId, EEntityType.CRM, (int)EOperation.FetchPastCitraList)) return AccessDenyResult();
            return BaseResult(_citraService.GetPastCitraList(new GetCitraWidgetRequest(BaseRequest) { CollectionHelper = request }));
        }

        /// <summary>
        /// Public but excluded from routing and API docs, so it is callable only from code. It
        /// returns a service token, or an empty string on any failure.
        /// </summary>
        [NonAction]
        [ApiExplorerSettings(IgnoreApi = true)]
        public string CitraLogin(int presentedLessonId)
        {
            // Loading settings here also sets CitraUrl as a side effect, which later helper calls
            // in the request rely on.
            var setting = GetCitraSetting(presentedLessonId);
            var serviceUrl = setting.ServiceUrl;
            var username = setting.UserName;
            var password = setting.Password;
            try
            {
                Dictionary<string, Object> studentLogin = new Dictionary<string, Object>();
                studentLogin.Add("username", username);
                studentLogin.Add("password", password);

                using (HttpClient httpClient = new HttpClient())
                {

                    // ServicePointManager.SecurityProtocol is a static, process-wide setting, so
                    // this assignment affects the whole process on every call, not just this
                    // client.
                    System.Net.ServicePointManager.SecurityProtocol =
                        System.Net.SecurityProtocolType.Tls
                        | System.Net.SecurityProtocolType.Tls11
                        | System.Net.SecurityProtocolType.Tls12;

                    string searchParams2 = JsonConvert.SerializeObject(studentLogin);
                    var contentData = new System.Net.Http.StringContent(searchParams2, Encoding.UTF8,
                        "application/json");

                    HttpResponseMessage response12 =
                        httpClient.PostAsync(serviceUrl + "/webApi/login", contentData).Result;
                    if (response12.IsSuccessStatusCode)
                    {
                        var result = response12.Content.ReadAsStringAsync().Result;
                        CitraResponseDto getEmployeesResponse =
                            JsonConvert.DeserializeObject<CitraResponseDto>(result);
                        // A body that deserializes to null falls through to the empty-string
                        // return.
                        if (getEmployeesResponse != null)
                        {
                            // The token sits inside Data, which is re-serialized and parsed as
                            // CitraLoginDto.
                            var guid2 = JsonConvert.DeserializeObject<CitraLoginDto>(getEmployeesResponse.Data.ToString());
                            return guid2.Token;
                        }
                    }

                }

            }
            catch (Exception e)
            {
                return "";
            }


            return "";
        }

        /// <summary>
        /// Looks up Citra settings for the department tied to the presented lesson. When none
        /// exist, it falls back to the cached CitraUserName, CitraPassword and CitraService
        /// definitions.
        /// </summary>
        private DepartmentCitraDto GetCitraSetting(int presentedLessonId)
        {
            var response = _citraService.GetDepartmentCitraSettingByDepartmentId(new GetDepartmentCitraRequest(BaseRequest) { PresentedLessonId = presentedLessonId });
            var setting = response.DepartmentCitra;
            if (setting == null)
            {
                setting = new DepartmentCitraDto()
                {
                    UserName = GetCacheDefinition(DefinitionConstant.CitraUserName),
                    Password = GetCacheDefinition(DefinitionConstant.CitraPassword),
                    ServiceUrl = GetCacheDefinition(DefinitionConstant.CitraService)
                };
            }


            // Storing the URL here is what makes CitraUrl valid for AddUserToRoom, AddUserToCitra,
            // IsUserInCitra, IsUserInRoom and GetRecordedRoomFromCitra.
            CitraUrl = setting.ServiceUrl;
            return setting;
        }

        [HttpGet("GetCitraDetail")]
        public IActionResult GetCitraDetail([FromQuery]int sectionDetailCitraSessionId,int presentedLessonId)
        {
            // Loads the session for the lesson; the enrollment steps below run only when this
            // lookup succeeds, and the lookup result is always returned as is.
            var getById = _citraService.GetCitraWithSectionDetailCitraSession(new GetCitraRequest(BaseRequest) { SectionDetailCitraSessionId = sectionDetailCitraSessionId,PresentedLessonId = presentedLessonId });
            if (getById.MessageResponse.Success == true)
            {
                // Logging in first both yields the token and sets CitraUrl, so the room and user
                // helpers below build valid URLs.
                var token = CitraLogin(presentedLessonId);

                var isUserInRoom = IsUserInRoom(BaseRequest.CurrentUser.UserName, getById.Citra.RoomId, presentedLessonId, token);
                if (!isUserInRoom)
                {
                    //check if user is in citra
                    var userResult = IsUserInCitra(BaseRequest.CurrentUser.UserName, presentedLessonId, token);
                    // Starts true so an account that already exists goes straight to the room
                    // step; only a failed creation skips it. A failed existence check (Item2
                    // false) also leads to a creation attempt.
                    var addToCitra = true;
                    if (userResult.Item2 == false)
                    {
                        //add user to citra
                        var addToCitraResult = AddUserToCitra(BaseRequest.CurrentUser.UserName, BaseRequest.CurrentUser.Name, BaseRequest.CurrentUser.Family, presentedLessonId, token);
                        addToCitra = addToCitraResult.Item2;
                        // userResult is replaced so that Item1 carries the newly created account's
                        // id into AddUserToRoom.
                        userResult = addToCitraResult;
                    }

                    if (addToCitra)
                    {
                        //add user to room
                        var isUserInRoomResult = AddUserToRoom(userResult.Item1, getById.Citra.RoomId, ECitraRoleType.User, presentedLessonId, token);
                    }
                }

            }
            return BaseResult(getById);
        }

        /// <summary>
        /// Adds one Citra user to a room with the given role by posting {"id": roomId, "users":
        /// [{"id": citraUserId, "roleId": role}]}. An empty token triggers a fresh CitraLogin,
        /// which also refreshes CitraUrl. The result is the envelope's Success, or false on a
        /// non-success status or exception.
        /// </summary>
        private bool AddUserToRoom(int citraUserId, int roomId, ECitraRoleType citraRoleType, int presentedLessonId, string Token)
        {
            if (String.IsNullOrEmpty(Token))
            {
                Token = CitraLogin(presentedLessonId);
            }

            try
            {
                var usersList = new List<Dictionary<string, Object>>();
                var user = new Dictionary<string, Object>();
                user.Add("id", citraUserId);
                user.Add("roleId", (int)citraRoleType);
                usersList.Add(user);

                Dictionary<Object, Object> addUserToRoom = new Dictionary<Object, Object>();
                addUserToRoom.Add("id", roomId);
                addUserToRoom.Add("users", usersList);


                string searchParams2 = JsonConvert.SerializeObject(addUserToRoom);
                var contentData = new System.Net.Http.StringContent(searchParams2, Encoding.UTF8,
                    "application/json");

                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Authorization =
                        new System.Net.Http.Headers.AuthenticationHeaderValue("Authorization", Token);

                    HttpResponseMessage response12 =
                        httpClient.PostAsync(CitraUrl + "/webApi/rooms/addUsers", contentData)
                            .Result;
                    if (response12.IsSuccessStatusCode)
                    {
                        var result = response12.Content.ReadAsStringAsync().Result;
                        CitraResponseDto getEmployeesResponse =
                            JsonConvert.DeserializeObject<CitraResponseDto>(result);
                        return getEmployeesResponse.Success;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a Citra account for the given user and returns (UserId, Success), or (0, false)
        /// on a non-success status or exception. An empty token triggers a fresh login first.
        /// </summary>
        private Tuple<int, bool> AddUserToCitra(string userName, string firstName, string lastName, int presentedLessonId, string Token)
        {
            if (String.IsNullOrEmpty(Token))
            {
                Token = CitraLogin(presentedLessonId);
            }
            int result = 0;


            try
            {
                // The cached CitraUser definition is prefixed to the local user name, the same way
                // the lookup and login methods build the remote user name.
                var cacheCitraUser = GetCacheDefinition(DefinitionConstant.CitraUser);

                // The password is derived from the user name with the same formula
                // LoginCurrentUser uses to log in, so the two must stay identical or the created
                // account cannot log in. The name is "First Last", and roleId is fixed at 4.
                Dictionary<string, Object> import = new Dictionary<string, Object>();
                import.Add("isBlocked", false);
                import.Add("name", firstName + " " + lastName);
                import.Add("password", "Caldabex@" + userName + 123);
                import.Add("roleId", 4);
                import.Add("username", cacheCitraUser + userName);

                string searchParams2 = JsonConvert.SerializeObject(import);
                var contentData = new System.Net.Http.StringContent(searchParams2, Encoding.UTF8,
                    "application/json");

                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Authorization =
                        new System.Net.Http.Headers.AuthenticationHeaderValue("Authorization", Token);

                    HttpResponseMessage response12 =
                        httpClient.PostAsync(CitraUrl + "/webApi/users/create", contentData)
                            .Result;
                    if (response12.IsSuccessStatusCode)
                    {
                        var result12 = response12.Content.ReadAsStringAsync().Result;
                        CitraResponseDto getEmployeesResponse =
                            JsonConvert.DeserializeObject<CitraResponseDto>(result12);
                        // The new account's id is read from UserId, while IsUserInCitra reads Id
                        // from the same DTO type.
                        result = JsonConvert.DeserializeObject<CitraUserResponseDto>(getEmployeesResponse.Data.ToString()).UserId;
                        return Tuple.Create(result, getEmployeesResponse.Success);
                    }
                }
            }
            catch
            {
                return Tuple.Create(result, false);
            }

            return Tuple.Create(result, false);
        }

        /// <summary>
        /// Looks up a Citra account by prefixed user name and returns (Id, true) when one is found.
        /// If Data parses to null, it returns (0, envelope Success), so a successful envelope with
        /// no user gives (0, true) and GetCitraDetail then skips creation. A missing Data makes
        /// ToString throw, which the catch turns into (0, false).
        /// </summary>
        private Tuple<int, bool> IsUserInCitra(string userName, int presentedLessonId, string Token)
        {
            if (String.IsNullOrEmpty(Token))
            {
                Token = CitraLogin(presentedLessonId);
            }

            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Authorization =
                        new AuthenticationHeaderValue("Authorization", Token);
                    var citraUser = GetCacheDefinition(DefinitionConstant.CitraUser);
                    userName = citraUser + userName;
                    HttpResponseMessage response12 =
                        httpClient.GetAsync(CitraUrl + "/webApi/users/user?username=" + userName)
                            .Result;

                    if (!response12.IsSuccessStatusCode)
                    {
                        return Tuple.Create(0, false);
                    }

                    var result = response12.Content.ReadAsStringAsync().Result;
                    CitraResponseDto getEmployeesResponse =
                        JsonConvert.DeserializeObject<CitraResponseDto>(result);
                    var guid2 = JsonConvert.DeserializeObject<CitraUserResponseDto>(getEmployeesResponse.Data.ToString());
                    return guid2 != null ? Tuple.Create(guid2.Id, true) : Tuple.Create(0, getEmployeesResponse.Success);

                }

            }
            catch
            {
                return Tuple.Create(0, false);
            }
        }

        /// <summary>
        /// Asks Citra whether the prefixed user name belongs to the room and returns the envelope's
        /// Success. A non-success status or any exception returns false, which GetCitraDetail
        /// treats as "not in room".
        /// </summary>
        private bool IsUserInRoom(string userName, int roomId, int presentedLessonId, string Token)
        {
            if (String.IsNullOrEmpty(Token))
            {
                Token = CitraLogin(presentedLessonId);
            }

            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Authorization =
                        new AuthenticationHeaderValue("Authorization", Token);

                    var citraUser = GetCacheDefinition(DefinitionConstant.CitraUser);
                    userName = citraUser + userName;

                    HttpResponseMessage response12 =
                        httpClient.GetAsync($"{CitraUrl}/webApi/rooms/user?roomId={roomId}&username={userName}")
                            .Result;

                    if (!response12.IsSuccessStatusCode)
                    {
                        return false;
                    }

                    var result = response12.Content.ReadAsStringAsync().Result;
                    CitraResponseDto getEmployeesResponse =
                        JsonConvert.DeserializeObject<CitraResponseDto>(result);

                    return getEmployeesResponse.Success;

                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the current user's "Name Family" onto their existing Citra account, keeping its
        /// id and role unchanged. It returns nothing, and every failure is silently ignored.
        /// </summary>
        private void UpdateCitraUser(int presentedLessonId)
        {
            // The login already loads settings; the second GetCitraSetting call below only
            // supplies serviceUrl, and both resolve the same lesson.
            var token = CitraLogin(presentedLessonId);
            var serviceUrl = GetCitraSetting(presentedLessonId).ServiceUrl;

            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Authorization", token);

                var citraUser = GetCacheDefinition(DefinitionConstant.CitraUser);

                var userName = citraUser + BaseRequest.CurrentUser.UserName;

                HttpResponseMessage response12 = httpClient
                    .GetAsync(serviceUrl + "/webApi/users/user?username=" + userName)
                    .Result;
                if (response12.IsSuccessStatusCode)
                {
                    var result = response12.Content.ReadAsStringAsync().Result;
                    CitraResponseDto getUserResponse =
                        JsonConvert.DeserializeObject<CitraResponseDto>(result);

                    // A null Data means the account was not found, so nothing is updated.
                    if (getUserResponse.Data != null)
                    {
                        var user = JsonConvert.DeserializeObject<CitraUserResponseDto>(getUserResponse.Data.ToString());


                        Dictionary<string, Object> update = new Dictionary<string, Object>();
                        update.Add("id", user.Id);
                        update.Add("name", BaseRequest.CurrentUser.Name + " " + BaseRequest.CurrentUser.Family);
                        update.Add("roleId", user.RoleId);

                        string updateParams = JsonConvert.SerializeObject(update);
                        var updateContentData = new System.Net.Http.StringContent(updateParams, Encoding.UTF8,
                            "application/json");
                        // The header is set again to the same token value already set above.
                        httpClient.DefaultRequestHeaders.Authorization =
                            new System.Net.Http.Headers.AuthenticationHeaderValue("Authorization", token);
                        HttpResponseMessage updateResponse = httpClient
                            .PostAsync(serviceUrl + "/webApi/users/update", updateContentData).Result;
                        if (updateResponse.IsSuccessStatusCode)
                        {
                            var updateContent = updateResponse.Content.ReadAsStringAsync().Result;
                            CitraResponseDto updateResult =
                                JsonConvert.DeserializeObject<CitraResponseDto>(updateContent);
                        }
                    }

                }

            }
            catch
            {
            }
        }

        [HttpGet("EnterCitra")]
        public IActionResult EnterCitra(int presentedLessonId, int sectionDetailCitraSessionId)
        {
            // Loads the session for the lesson; the entry URL is built only when that lookup
            // succeeds.
            var getById = _citraService.GetCitraWithSectionDetailCitraSession(new GetCitraRequest(BaseRequest)
            { SectionDetailCitraSessionId = sectionDetailCitraSessionId,PresentedLessonId = presentedLessonId });
            if (getById.MessageResponse.Success == true)
            {
                // Records an IsEnteredTo activity status, and the returned CitraUrl path is used
                // to build the entry link.
                var userEnter = _citraService.CreateSectionDetailCitraActivityStatus(new CreateSectionDetailCitraActivityStatusRequest(BaseRequest) { SectionDetailCitraSessionId = sectionDetailCitraSessionId, Status = EActivityStatus.IsEnteredTo, PresentedLessonId = presentedLessonId });
                var setting = GetCitraSetting(presentedLessonId);
                var token = LoginCurrentUser(presentedLessonId);
                // Gives ServiceUrl + "/" + path + "?token=" + the current user's own token, so the
                // client enters as that user.
                getById.CitraUrl = setting.ServiceUrl + "/" + userEnter.CitraUrl + "?token=" + token;

            }

            // Runs even when the session lookup failed, so the display name is synced on every
            // call.
            UpdateCitraUser(presentedLessonId);
            return BaseResult(getById);
        }

        /// <summary>
        /// Logs in to Citra as the current user with the prefixed user name and derived password,
        /// and returns the token. Unlike CitraLogin, it has no try/catch and does not check the
        /// status code, so network errors propagate to the calling action.
        /// </summary>
        private string LoginCurrentUser(int presentedLessonId)
        {
            var setting = GetCitraSetting(presentedLessonId);
            var serviceUrl = setting.ServiceUrl;
            var cacheCitraUser = GetCacheDefinition(DefinitionConstant.CitraUser);

            Dictionary<string, Object> studentLogin = new Dictionary<string, Object>();
            studentLogin.Add("username", cacheCitraUser + BaseRequest.CurrentUser.UserName);
            studentLogin.Add("password", "Caldabex@" + BaseRequest.CurrentUser.UserName + 123);
            using HttpClient httpClient = new HttpClient();
            System.Net.ServicePointManager.SecurityProtocol =
                System.Net.SecurityProtocolType.Tls
                | System.Net.SecurityProtocolType.Tls11
                | System.Net.SecurityProtocolType.Tls12;

            string searchParams2 = JsonConvert.SerializeObject(studentLogin);
            var contentData = new System.Net.Http.StringContent(searchParams2, Encoding.UTF8,
                "application/json");

            HttpResponseMessage response12 = httpClient
                .PostAsync(serviceUrl + "/webApi/login",  contentData).Result;
            
            // Stays empty when the body parses to null or has no Data, for example after a
            // rejected login.
            var guid = "";
            var result = response12.Content.ReadAsStringAsync().Result;
                CitraResponseDto getEmployeesResponse =
                    JsonConvert.DeserializeObject<CitraResponseDto>(result);
                if (getEmployeesResponse?.Data != null)
                {
                    var guid2 = JsonConvert.DeserializeObject<CitraLoginDto>(getEmployeesResponse.Data.ToString());
                    guid = guid2.Token;
                }
                

            return guid;
        }
    }
}
