/*
 * Maps the Language.Translation table: each row holds a string Value for an int TranslateKey, a
 * ResourceId Guid and a LanguageId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Model.Language;

[Table("Translation", Schema = "Language")]
public class Translation : BaseModel
{
    #region Properties

    #region *** Primary Keys ***
    [Key]
    public int TranslationId { get; set; }
    #endregion
    #region *** Primary Props ***
    /// <summary>
    /// An int, not a string, so each translation key is numeric.
    /// </summary>
    public int TranslateKey { get; set; }
    public string Value { get; set; }
    public Guid ResourceId { get; set; }
    public int LanguageId { get; set; }

    #endregion

    #endregion
}
