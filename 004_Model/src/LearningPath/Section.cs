/*
 * Maps the LearningPath.Section table: a titled section under a PresentedLessonId, with an
 * optional OrderId and three bool flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LearningPath;

[Table("Section", Schema = "LearningPath")]
public class Section : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int SectionId { get; set; }
 #endregion
 #region *** Primary Props ***
            public string SectionTitle { get; set; }
            /// <summary>
            /// Nullable, so a section can lack an order value; the class does not stop two sections
            /// sharing one.
            /// </summary>
            public int? OrderId { get; set; }
            public bool IsActive { get; set; }
            public bool IsVisible { get; set; }
            public bool IsCurrent { get; set; }
            public int PresentedLessonId { get; set; }
 #endregion

 #endregion
    }
