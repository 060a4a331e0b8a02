/*
 * Maps the Forum.Post table: a post body with topic and creator ids, two int status codes, and
 * optional verifier and parent ids.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Forum;

[Table("Post", Schema = "Forum")]
public class Post : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int PostId { get; set; }
 #endregion
 #region *** Primary Props ***
            public int DispalyStatus { get; set; }
            public int ActivityStatus { get; set; }
            public int TopicId { get; set; }
            public int CreatorUserId { get; set; }
            /// <summary>
            /// Both verifier ids are nullable, so either can stay unset while the two status ints
            /// are always present.
            /// </summary>
            public int? ActivityVerifierUserId { get; set; }
            public int? DisplayVerifierUserId { get; set; }
            public string Body { get; set; }
            public int? ParentId { get; set; }
 #endregion

 #endregion
    }
