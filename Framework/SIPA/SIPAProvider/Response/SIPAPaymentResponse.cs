/*
 * Carries a payment's enrolment and lesson ids, status text, reference id and result message.
 */
namespace Framework.SIPA.SIPAProvider.Response;

public class SIPAPaymentResponse
{
    public int TakeCourseId { get; set; }
    public int PresentedLessonId { get; set; }
    public string StatusType { get; set; }
    public string ReferenceId { get; set; }
    public BaseMessage MessageResponse { get; set; }
}
