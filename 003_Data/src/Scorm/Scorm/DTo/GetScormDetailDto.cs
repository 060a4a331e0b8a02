/*
 * Detail shape for one SCORM package: title, file name, and free and public flags.
 */
namespace Data.Scorm.Scorm.DTo;

public class GetScormDetailDto: BaseActivityDto
{
    public string ScormTitle { get; set; }
    public string FileName { get; set; }
    public bool IsFree { get; set; }
    public bool IsPublic { get; set; }

}
