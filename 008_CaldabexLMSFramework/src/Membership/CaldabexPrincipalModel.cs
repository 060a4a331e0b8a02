/*
 * Plain user data model with the same profile fields as CaldabexPrincipal, plus a profile picture
 * date and MyTehranLoginToken. The full constructor fills everything except LastActivityDate and
 * those two extra fields.
 */
using System;
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Framework.Utility;

// ReSharper disable once CheckNamespace

namespace Caldabex.LMS.Framework.Membership
{
    public class CaldabexPrincipalModel
    {
        /// <summary>
        /// Creates an empty model whose fields keep their default values.
        /// </summary>
        public CaldabexPrincipalModel()
        {
        }

        public CaldabexPrincipalModel(int id, string userName, string email, string firstName, string lastName, string profilePicture, EUserStatusType? userStatusType, string ipAddress, DateTime? lastLoginDate, string userAgent)
        {
            this.Id = id;
            this.Email = email;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.UserName = userName;
            this.ProfilePicture = profilePicture;
            this.UserStatusType = userStatusType;
            this.IpAddress = ipAddress;

            // LastLoginDate is stored as text. For right-to-left cultures it is converted with
            // PersianDateHelper using the pattern "hh:mm:ss ,yyyy/MM/dd"; otherwise it uses the
            // current culture's default ToString. A null date leaves the field null.
            if (lastLoginDate != null)
                this.LastLoginDate = (CultureHelper.IsRighToLeft())
                    ? PersianDateHelper.ConvertToPersianDate(lastLoginDate, "hh:mm:ss ,yyyy/MM/dd")
                    : lastLoginDate.ToString();
            this.UserAgent = userAgent;
        }

        public int Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public string ProfilePicture { get; set; }
        public DateTime ProfilePictureCreateDate { get; set; }
        public EUserStatusType? UserStatusType { get; set; }
        public string IpAddress { get; set; }
        public string LastLoginDate { get; set; }
        public DateTime LastActivityDate { get; set; }
        public string MyTehranLoginToken { get; set; }
        public string UserAgent { get; set; }

    }
}
