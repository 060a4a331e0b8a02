/*
 * Maps ContentPoint rows, each recording an integer point for one user and one content id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment
{
    [Table("ContentPoint", Schema = SchemaConstant.Attachment)]
    public class ContentPoint : BaseModel
    {
        public int ContentPointId { get; set; }
        public int ContentId { get; set; }
        public int UserId { get; set; }
        public int Point { get; set; }
    }
}
