using Framework.Base;

namespace Service.LMS.TakeCourse.Response;

public class TakeCourseResponse : BaseResponse
{
    public int TakeCourseId { get; set; }
    public int PresentedLessonId { get; set; }
    /// <summary>
    /// The offering's price; above 0 it is taken through the payment.
    /// </summary>
    public float Price { get; set; }
}
