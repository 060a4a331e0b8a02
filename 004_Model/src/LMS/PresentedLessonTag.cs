/*
 * Links a TagId to a PresentedLessonId in LMS.PresentedLessonTag, with no Key attribute and no
 * BaseModel base.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LMS;

[Table("PresentedLessonTag", Schema = "LMS")]

public class PresentedLessonTag
    {

        #region Properties

        #region *** Primary Keys ***
        public int TagId { get; set; }
        public int PresentedLessonId { get; set; }

        #endregion
        #endregion
    }
