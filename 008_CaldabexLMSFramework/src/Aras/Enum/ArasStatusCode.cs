using System;

namespace Caldabex.LMS.Framework.Aras.Enum
{
    /// <summary>
    /// Numbering starts at 1, so a default of 0 matches no named status.
    /// </summary>
    public enum ArasStatusCode { 
         Success = 1, Failed = 2, NotFound = 3, InvalidPassword = 4, DublicateUser = 5, ArasRequestException = 6,
         /// <summary>The user is barred from signing in.</summary>
         BlackList = 7
    }
}
