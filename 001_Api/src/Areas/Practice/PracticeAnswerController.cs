/*
 * Exposes practice-answer endpoints: one creates an answer from a JSON body, and two read answers
 * by practice id. Each action calls HasAccess first and returns AccessDenyResult on refusal, so
 * the service is reached only after that check passes. Each service request is built from
 * BaseRequest plus the action's own fields, and BaseResult wraps whatever the service returns.
 */
using System.Collections.Generic;
using Framework.Enums;
using Microsoft.AspNetCore.Mvc;
using Service.Practice.PracticeAnswer;
using Service.Practice.PracticeAnswer.Request;

namespace Api.Areas.Practice
{
    /// <summary>
    /// JSON body shape for Create; its four values are copied field by field into
    /// CreatePracticeAnswerRequest.
    /// </summary>
    public class PracticeAnswerApiCreate
    {
        public PracticeAnswerApiCreate()
        {
            // Starts the list empty so a body that leaves out attachmentIds still reaches the
            // service with an empty list rather than null.
            AttachmentIds = new List<int>();
        }
        public int PresentedLessonId { get; set; }
        public int PracticeId { get; set; }
        public string SentAnswer { get; set; }
        public List<int> AttachmentIds { get; set; }
    }

    
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class PracticeAnswerController : BaseApi
    {
        private readonly IPracticeAnswerService _PracticeAnswerService;

        public PracticeAnswerController(IPracticeAnswerService practiceAnswerService)
        {
            _PracticeAnswerService = practiceAnswerService;
        }

        
        [HttpPost("Create")]
        public IActionResult Create([FromBody] PracticeAnswerApiCreate Request)
        {
            // Access is judged against the presented lesson named in the body, not against the
            // practice, so PracticeId goes on without a check of its own here.
            if (!HasAccess(Request.PresentedLessonId, EEntityType.PresentedLesson, EOperation.EditPracticePresentedLesson))
            {
                return AccessDenyResult();
            }

            var response =
                _PracticeAnswerService.CreatePracticeAnswer(new CreatePracticeAnswerRequest(BaseRequest)
                { PracticeId = Request.PracticeId, SentAnswer = Request.SentAnswer, PresentedLessonId = Request.PresentedLessonId, AttachmentIds = Request.AttachmentIds});
            return BaseResult(response);
        }

        [HttpGet("GetElected")]
        public IActionResult GetElected(int practiceId)
        {
            // Checks the caller's branch rather than the practice; a practiceId missing from the
            // query binds to 0 and is passed on as is.
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.EditPracticePresentedLesson))
            {
                return AccessDenyResult();
            }

            var response = _PracticeAnswerService.GetElectedPracticeAnswer(new GetElectedPracticeAnswerRequest(BaseRequest, practiceId));
            return BaseResult(response);
        }

        [HttpGet("GetPracticeAnswer")]
        public IActionResult GetPracticeAnswer(int practiceId)
        {
            // Same branch-level check and edit operation as GetElected, applied before the
            // practice answer is read.
            if (!HasAccess(BaseRequest.BranchId, EEntityType.Branch, EOperation.EditPracticePresentedLesson))
            {
                return AccessDenyResult();
            }

            var response = _PracticeAnswerService.GetPracticeAnswer(new GetPracticeAnswerRequest(BaseRequest, practiceId));
            return BaseResult(response);
        }

    }
}
