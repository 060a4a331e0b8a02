/*
 * Maps ContentScore rows, each holding one user's score for one content id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment
{
    [Table("ContentScore", Schema = SchemaConstant.Attachment)]
    public class ContentScore:BaseModel
    {
        [Key]         
        public int ContentScoreId { get; set; }
        public int ContentId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// A float, unlike the integer Point of ContentPoint.
        /// </summary>
        public float Score { get; set; }
    }
}
