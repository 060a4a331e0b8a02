/*
 * Maps the Faq.Faq table: question and answer text, the creating user's id and a BranchId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Faq;

[Table("Faq", Schema = "Faq")]
public class Faq : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int FaqId { get; set; }
 #endregion
 #region *** Primary Props ***
            public string QuestionText { get; set; }
            public string Answer { get; set; }
            public int UserCreatorId { get; set; }
            /// <summary>
            /// Non-nullable int, so every row carries a branch id, which is 0 on a new object until
            /// set.
            /// </summary>
            public int BranchId { get; set; }
 #endregion

 #endregion
    }
