/*
 * Project assignment for a presented lesson, owned by UserId. Its shape mirrors Practice but has
 * no attachment flag and no answer list. It holds an optional score and date window, an
 * answer-view code and an answer-view date.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Project
{
    [Table("Project", Schema = "Project")]
    public class Project : BaseModel
    {
        [Key]
        public int ProjectId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Null means the project carries no score value.
        /// </summary>
        public float? Score { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int AnswerViewType { get; set; }
        public DateTime? AnswerViewDate { get; set; }
        public string Answer { get; set; }
        public int PresentedLessonId { get; set; }
        public int UserId { get; set; }
    }
}
