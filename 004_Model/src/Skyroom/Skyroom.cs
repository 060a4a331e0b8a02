/*
 * Skyroom room record attached to an owning entity by EntityId and EntityType. It stores a title,
 * a URL, a guest-login flag, an IsOPLoginFirst flag and an optional user count.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Skyroom
{
    [Table("Skyroom", Schema = "Skyroom")]
    public class Skyroom : BaseModel
    {
        public int SkyroomId { get; set; }

        public string Title { get; set; }

        public string Url { get; set; }

        public bool IsAllowedToGuestLogin { get; set; }

        public bool IsOPLoginFirst { get; set; }

        public int? UserCount { get; set; }

        public int EntityId { get; set; }

        public int EntityType { get; set; }
    }
}
