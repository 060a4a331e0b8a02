/*
 * Links a LanguageId to a BranchId in Language.LanguageBranch, with no Key attribute and no
 * BaseModel base.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Model.Language;

[Table("LanguageBranch", Schema = "Language")]
public class LanguageBranch
{
    #region Properties

    #region *** Primary Keys ***
    
    public int LanguageId { get; set; }
    public int BranchId { get; set; }
    #endregion


    

    #endregion
}
