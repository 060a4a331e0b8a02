/*
 * Base Entity Framework mapping that each entity's own configuration derives from, giving every
 * entity the same key and timestamp columns. Id becomes a required identity column named after the
 * type, so Lesson maps to LessonId; CreateDateTime is a required datetime and UpdateDateTime an
 * optional one.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Entity.ModelConfiguration;
using Caldabex.LMS.Framework.Model;

namespace Caldabex.LMS.Framework.Data
{
    public class CaldabexEntityTypeConfiguration<TEntity, TId> : EntityTypeConfiguration<TEntity>
        where TEntity : BaseEntity<TId>
        where TId : struct
    {
        private static string EntityName => typeof(TEntity).Name;

        protected CaldabexEntityTypeConfiguration()
        {
            // Primary Key
            HasKey(e => e.Id);
            Property(e => e.Id).HasColumnName(EntityName + "Id")
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity)
                .IsRequired();


            // Common Properties
            Property(c => c.CreateDateTime).HasColumnType(SqlDbType.DateTime.ToString()).IsRequired();
            Property(c => c.UpdateDateTime).HasColumnType(SqlDbType.DateTime.ToString()).IsOptional();
        }
    }
}
