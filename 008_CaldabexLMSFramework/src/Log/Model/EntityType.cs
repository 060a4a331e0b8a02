/*
 * Maps Log.EntityType, the catalogue of entity kinds referenced by EntityTypeId elsewhere in the
 * log model. Each entry has a title, a description, a database table name, an optional Parent id
 * and an optional system type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Caldabex.LMS.Framework.Model;

namespace Caldabex.LMS.Framework.Log.Model
{
    // ReSharper disable once InconsistentNaming
    [Table("EntityType", Schema = "Log")]
    public class EntityType
    {
        [Key]
        public int EntityTypeId { get; set; }
        [MaxLength(1000)]
        public string Title { get; set; }
        [MaxLength()]
        public string Description { get; set; }
        public int? Parent { get; set; }
        [MaxLength(100)]
        public string TableName { get; set; }
        public int? SystemTypeId { get; set; }

    }
}
