/*
 * Maps the Language.Language table, pairing an int LanguageId with a title; the id has no Key
 * attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace Model.Language;

[Table("Language", Schema = "Language")]
public class Language : BaseModel
{
    #region Properties

    #region *** Primary Keys ***
    public int LanguageId { get; set; }
    #endregion
    #region *** Primary Props ***
    public string Title { get; set; }
    #endregion

    #endregion
}
