/*
 * Maps LMS.PresentedLessonCategory pairs of CategoryId and PresentedLessonId. The class does not
 * derive from BaseModel and declares no key attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(PresentedLessonCategory), Schema = "LMS")]
public class PresentedLessonCategory
{
    public int CategoryId { get; set; }
    public int PresentedLessonId { get; set; }
}
