/*
 * Exposes endpoints to list, add, update and delete lessons. Each action first calls HasAccess for
 * the current branch with the User entity type and an operation specific to that action, and
 * returns the access-deny result when the check fails. The write actions do not pass the bound
 * body on. They build a fresh request from BaseRequest, copy only the listed fields into it, and
 * hand it to the lesson service. BaseResult wraps every service reply.
 */
using Api.Attribute;
using Framework.Base;
using Microsoft.AspNetCore.Mvc;
using Service.LMS.Lesson;
using Service.LMS.Lesson.Request;
using System.ComponentModel.DataAnnotations;
namespace Api.Areas.LMS;
[Route("/api/[controller]")]
[ApiExplorerSettings(GroupName = "UI")]
public class LessonController : BaseApi
{
    private readonly ILessonService _lessonService;
    public LessonController(ILessonService lessonService)
    {
        _lessonService = lessonService;
    }
    [HttpGet("GetLessonList")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult GetLessonList(string lessonCode)
    {
        // The lessonCode argument has no binding attribute, so on this GET it binds from the query
        // string. It reaches the service unchanged, including when it is null.
        if (!HasAccess(BaseRequest.BranchId, Framework.Enums.EEntityType.User, Framework.Enums.EOperation.GetLessonList))
            return AccessDenyResult();

        return BaseResult(_lessonService.GetLessonList(BaseRequest, lessonCode));
    }
    [HttpPost("AddLesson")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult AddLesson([FromBody] AddLessonRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, Framework.Enums.EEntityType.User, Framework.Enums.EOperation.AddLesson))
            return AccessDenyResult();

        // Context comes from the server-side BaseRequest, not from the body. Only the six lesson
        // fields listed here are taken from the client.
        return BaseResult(_lessonService.AddLesson(new AddLessonRequest(BaseRequest)
        {
            Lessontitle = request.Lessontitle,
            LessonCode = request.LessonCode,
            Hour = request.Hour,
            UnitCount = request.UnitCount,
            LessonTypeId = request.LessonTypeId,
            IsGlobal = request.IsGlobal,
        }));;
    }
    [HttpPost("UpdateLesson")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult UpdateLesson([FromBody] UpdateLessonRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, Framework.Enums.EEntityType.User, Framework.Enums.EOperation.UpdateLesson))
            return AccessDenyResult();

        // This copies the same fields as AddLesson plus LessonId, which tells the service which
        // lesson to change.
        return BaseResult(_lessonService.UpdateLesson(new UpdateLessonRequest(BaseRequest)
        {
            LessonId = request.LessonId,
            Lessontitle = request.Lessontitle,
            LessonCode = request.LessonCode,
            Hour = request.Hour,
            UnitCount = request.UnitCount,
            LessonTypeId = request.LessonTypeId,
            IsGlobal = request.IsGlobal,
        }));;
    }
    [HttpPost("DeleteLesson")]
    [ApiExplorerSettings(GroupName = "WelrinixApi")]
    public IActionResult DeleteLesson([FromBody] DeleteLessonRequest request)
    {
        if (!HasAccess(BaseRequest.BranchId, Framework.Enums.EEntityType.User, Framework.Enums.EOperation.DeleteLesson))
            return AccessDenyResult();

        // LessonId is the only value taken from the body; the rest of the request comes from
        // BaseRequest.
        return BaseResult(_lessonService.DeleteLesson(new DeleteLessonRequest(BaseRequest)
        {
            LessonId = request.LessonId,
        }));;
    }
}
