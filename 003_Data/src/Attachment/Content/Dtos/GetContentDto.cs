/*
 * Receives the row from GetContent, matched by column name. Url comes from the file's ContentName
 * and IsFree from the section detail's IsSample, and the string file fields stay null when no file
 * is attached.
 */
using Framework.Enums;
using Model.Attachment;
namespace Data.Attachment.Content.Dtos;

public class GetContentDto:BaseActivityDto
{
    public int ContentId{ get; set; }
    public int PresentedLessonId{ get; set; }
    public bool IsCompleted{ get; set; }
    public string FileName { get; set; }
    public double FileSize { get; set; }
    public string FileTitle { get; set; }
    public string Url { get; set; }
    public string MimeType { get; set; }
    public string Title{ get; set; } 
    public string Description{ get; set; }
    public string Body{ get; set; }
    public bool IsPublic { get; set; }
    public bool IsFree { get; set; }
}
