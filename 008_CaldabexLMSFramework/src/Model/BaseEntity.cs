using System;

namespace Caldabex.LMS.Framework.Model
{
    /// <summary>
    /// Base of every mapped entity: the key and the two timestamps BaseData stamps.
    /// </summary>
    public abstract class BaseEntity<TId>
    {
        public TId Id { get; set; }
        public DateTime CreateDateTime { get; set; }
        public DateTime? UpdateDateTime { get; set; }
    }
}
