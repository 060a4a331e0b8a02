/*
 * Carries one practice together with its attached file, a user's answer file and a submitted
 * answer as a single flat object, so one row can describe all four.
 */
namespace Data.Practice.Practice.Dtos;

public class PracticeDto
{
    //practice section
    public int PracticeId { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Nullable fields such as Score, the dates, IsRead and IsElected keep null when no value is
    /// set.
    /// </summary>
    public float? Score { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public int AnswerViewType { get; set; }
    public DateTime? AnswerViewDate { get; set; }
    public string Answer { get; set; }
    public int PresentedLessonId { get; set; }
    public int UserId { get; set; }

    //answer file
    public int AnswerAttachmentFileId { get; set; }
    public string AnswerFileName { get; set; }
    public string AnswerFileTitle { get; set; }
    public long AnswerFileSize { get; set; }
    public string AnswerContentName { get; set; }
    public string AnswerMimeType { get; set; }

    //file
    public int PracticeAttachmentFileId { get; set; }
    public string PracticeFileName { get; set; }
    public string PracticeFileTitle { get; set; }
    public long PracticeFileSize { get; set; }
    public string PracticeContentName { get; set; }
    public string PracticeMimeType { get; set; }
    public int PracticeAttachmentType { get; set; }
    //answerprcatice

    public int PracticeAnswerId { get; set; }
    public int UserAnswerId { get; set; }
    public string SentAnswer { get; set; }
    public bool? IsRead { get; set; }
    public bool? IsElected { get; set; }

}
