/*
 * Maps LMS.LessonType rows: an id, a title and a nullable ParentId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(LessonType), Schema = "LMS")]
public class LessonType : BaseModel
{
    public int LessonTypeId { get; set; }
    public string LessonTypeTitle { get; set; }
    public int? ParentId { get; set; }
}
