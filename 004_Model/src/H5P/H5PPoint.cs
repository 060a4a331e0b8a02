/*
 * Declares an empty class with no properties and no table attribute.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.H5P;

public class H5PPoint
    {
#region Properties

 #region *** Primary Keys ***
 #endregion

 #endregion
    }
