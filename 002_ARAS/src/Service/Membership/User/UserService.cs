/*
 * Implements the membership operations over SQL Server with Dapper. Each method opens
 * _DatabaseConnection in a using block and looks up the user row scoped by BranchId and
 * SystemTypeId through a join on the user-branch table. It then updates or deletes that row and
 * reports the outcome through EStatusCode on the response. Passwords are stored as
 * Cryptography.Hash of the plain text plus a dash and the UserId, so the row must be found before
 * a password can be checked. AddUser first stores an unsalted hash and rewrites it once the id is
 * known; Login accepts the unsalted form once and upgrades it.
 */
using ARAS.Entity.Membership;
using ARAS.Service.Membership.User;
using ARAS.Service.Membership.User.Request;
using ARAS.Service.Membership.User.Response;
using ARAS.Utility.Common;
using ARAS.Utility.Const;
using ARAS.Utility.Enum;
using ARAS.Utility.Helper;
using Dapper;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using System;
using System.Data.SqlClient;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;

namespace ARAS.Service.Membership.User
{
    public class UserService : BaseService, IUserService
    {
        #region Login 
        public LoginResponse Login(LoginRequest request)
        {
            using (var SqlConnection = _DatabaseConnection)
            {
                var response = new LoginResponse
                {
                    StatusCode = EStatusCode.Success
                };
                // BranchId and SystemTypeId are ints, so they are formatted straight into the SQL
                // text, while Username is sent as a Dapper parameter. A username absent from that
                // branch and system type yields NotFound.
                var Info = SqlConnection.QueryFirstOrDefault<ARAS.Entity.Membership.User>(
                    $@"select U.* 
                        from {Tbl.UserInfo} U 
                        inner join {Tbl.UserBranchInfo} USB on USB.UserId=U.UserId
                        where USB.BranchId={request.BranchId} and USB.SystemTypeId={request.SystemTypeId} and U.Username=@Username", new { Username = request.Username });

                if (Info == null)
                {
                    response.StatusCode = EStatusCode.NotFound;
                    return response;
                }


                // Matches a row whose stored hash is of the bare password, as AddUser leaves it
                // before its final update. For password abc and UserId g, the hash of abc is
                // replaced by Hash("abc-g"), so later logins take the second check below.
                if (Cryptography.IsValidated(request.Password, Info.Password))
                {
                    // تغییر گذر واژه و لاگین کاربر در اولین بار که گذر واژه تغییر کرده
                    Info.Password = Cryptography.Hash(request.Password + '-' + Info.UserId.ToString());
                    Info.LastLoginDate = DateTime.Now;
                    // Update writes the whole entity back, so the new hash and LastLoginDate are
                    // saved together.
                    SqlConnection.Update(Info);
                    response.UserId = Info.UserId;
                    // The response carries the stored hash, not the password the caller sent.
                    response.Password = Info.Password;
                    response.Username = Info.Username;
                    response.FirstName = Info.FirstName;
                    response.LastName = Info.LastName;
                    response.IsActive = Info.IsActive;
                    return response;

                }


                // Normal path: the password is checked after appending a dash and the row's
                // UserId, the same form that AddUser and both password updates write.
                if (!Cryptography.IsValidated(request.Password + '-' + Info.UserId.ToString(), Info.Password))
                {
                    response.StatusCode = EStatusCode.InvalidPassword;
                    return response;
                }

                // IsActive is copied to the response but not checked, so an inactive user still
                // gets Success here.
                Info.LastLoginDate = DateTime.Now;
                SqlConnection.Update(Info);
                response.UserId = Info.UserId;
                response.Password = Info.Password;
                response.Username = Info.Username;
                response.FirstName = Info.FirstName;
                response.LastName = Info.LastName;
                response.IsActive = Info.IsActive;
                return response;

            }
        }

        #endregion

        /// <summary>
        /// Reports whether the username already exists within the given branch and system type and,
        /// if so, returns its UserId. The same name under another branch or system type does not
        /// count as a duplicate. A null connection falls back to _DatabaseConnection.
        /// </summary>
        private (Guid? userId, bool IsDuplicateUser) CheckDuplicateUser(SqlConnection connection, string username, int branchId, int systemTypeId)
        {
            if (connection == null)
            {
                connection = _DatabaseConnection;
            }
            var userInfo = connection.QueryFirstOrDefault<ARAS.Entity.Membership.User>(
                $@"select U.UserId
                          from {Tbl.UserInfo} U 
                          inner join {Tbl.UserBranchInfo} USB on USB.UserId=U.UserId
                          where USB.BranchId={branchId} and USB.SystemTypeId={systemTypeId} and u.Username=@Username", new { Username = username });
            if (userInfo == null)
            {
                // default leaves userId null when no match is found.
                return (userId: default, IsDuplicateUser: false);
            }
            else
            {
                return (userId: userInfo.UserId, IsDuplicateUser: true);
            }

        }

        #region Add User
        /// <summary>
        /// Creates a user and links it to the branch and system type unless the username is already
        /// taken there. A duplicate returns DublicateUser with the existing UserId and inserts
        /// nothing.
        /// </summary>
        public AddUserResponse AddUser(AddUserRequest request)
        {

            var response = new AddUserResponse
            {
                StatusCode = EStatusCode.Success
            };
            using (var SqlConnection = _DatabaseConnection)
            {
                var Duplicate = CheckDuplicateUser(SqlConnection, request.Username, request.BranchId, request.SystemTypeId);
                if (Duplicate.IsDuplicateUser)
                {
                    response.StatusCode = EStatusCode.DublicateUser;
                    response.UserId = Duplicate.userId;
                    return response;
                }

                // The first hash is of the bare password, because the key used for salting is only
                // read back from the insert below.
                var Info = new ARAS.Entity.Membership.User
                {
                    UserId = request.UserId??Guid.NewGuid(),
                    Username = request.Username,
                    Password = Cryptography.Hash(request.Password),
                    FirstName = request.FirstName,
                    LastName = request.LastName,
                    IsActive = request.IsActive,
                    CreateDateTime=DateTime.Now,

                };
                // Insert returns the key of the new row, used for the branch link, the response
                // and the salted hash.
                var UserId = SqlConnection.Insert<Guid, ARAS.Entity.Membership.User>(Info);


                // Links the new user to the requested branch and system type with a plain
                // parameterized insert.
                SqlConnection.Query(@"insert into 
              [Membership].[UserSystemBranch] (UserId,BranchId,SystemTypeId)
               select @UserId,@BranchId,@SystemTypeId",new { UserId=UserId,request.BranchId,request.SystemTypeId});

                response.UserId = UserId;
                // Replaces the bare-password hash with Hash(password + "-" + UserId). If this step
                // never runs, Login still accepts the bare form once and upgrades it.
                SqlConnection.Query($"update {Tbl.UserInfo} set Password='{Cryptography.Hash(request.Password+"-"+UserId.ToString())}' where UserId='{UserId}'");
                return response;
            }

        }
        #endregion

        #region Update User


        /// <summary>
        /// Loads the user only if it belongs to the requested branch and system type, otherwise
        /// returns NotFound.
        /// </summary>
        public UpdateUserResponse UpdateUser(UpdateUserRequest request)
        {

            using (var SqlConnection = _DatabaseConnection)
            {
                var response = new UpdateUserResponse
                {
                    StatusCode = EStatusCode.Success
                };
                var Info = SqlConnection.QueryFirstOrDefault<ARAS.Entity.Membership.User>(
                    $@"select U.* 
                        from {Tbl.UserInfo} U 
                        inner join {Tbl.UserBranchInfo} USB on USB.UserId=U.UserId
                        where USB.BranchId={request.BranchId} and USB.SystemTypeId={request.SystemTypeId} and U.UserId=@UserId", new { UserId = request.UserId });

                if (Info == null)
                {
                    response.StatusCode = EStatusCode.NotFound;
                    return response;
                }

                // Only these three fields change; Update writes every other column back with the
                // values just read.
                Info.FirstName = request.FirstName;
                Info.LastName = request.LastName;
                Info.IsActive = request.IsActive;

                SqlConnection.Update(Info);
               
                return response;
            }
        }


        #endregion

        #region Update Status


        /// <summary>
        /// Same lookup as UpdateUser, but only IsActive is changed before the full-row Update.
        /// </summary>
        public UpdateStatusResponse UpdateStatus(UpdateStatusRequest request)
        {
            using (var SqlConnection = _DatabaseConnection)
            {
                var response = new UpdateStatusResponse
                {
                    StatusCode = EStatusCode.Success
                };
                var Info = SqlConnection.QueryFirstOrDefault<ARAS.Entity.Membership.User>(
                    $@"select U.* 
                        from {Tbl.UserInfo} U 
                        inner join {Tbl.UserBranchInfo} USB on USB.UserId=U.UserId
                        where USB.BranchId={request.BranchId} and USB.SystemTypeId={request.SystemTypeId} and U.UserId=@UserId", new { UserId = request.UserId });

                if (Info == null)
                {
                    response.StatusCode = EStatusCode.NotFound;
                    return response;
                }

                Info.IsActive = request.IsActive;

                SqlConnection.Update(Info);

                return response;
            }
        }


        #endregion

        #region Update Password


        /// <summary>
        /// Sets a new salted hash without checking the old password. A user outside the requested
        /// branch and system type gives NotFound.
        /// </summary>
        public UpdateStatusResponse UpdatePassword(UpdateUserPasswordRequest request)
        {
            using (var SqlConnection = _DatabaseConnection)
            {
                var response = new UpdateStatusResponse
                {
                    StatusCode = EStatusCode.Success
                };
                var Info = SqlConnection.QueryFirstOrDefault<ARAS.Entity.Membership.User>(
                    $@"select U.* 
                        from {Tbl.UserInfo} U 
                        inner join {Tbl.UserBranchInfo} USB on USB.UserId=U.UserId
                        where USB.BranchId={request.BranchId} and USB.SystemTypeId={request.SystemTypeId} and U.UserId=@UserId", new { UserId = request.UserId });

                if (Info == null)
                {
                    response.StatusCode = EStatusCode.NotFound;
                    return response;
                }

                // Salting with the row's UserId keeps the stored form identical to what Login's
                // second check rebuilds.
                Info.Password = Cryptography.Hash(request.Password + '-' + Info.UserId.ToString());
                SqlConnection.Update(Info);

                return response;
            }
        }

        /// <summary>
        /// Update User Password By UserName
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public UpdateStatusResponse UpdatePasswordByUsername(UpdateUserPasswordByUsernameRequest request)
        {
            using (var SqlConnection = _DatabaseConnection)
            {
                var response = new UpdateStatusResponse
                {
                    StatusCode = EStatusCode.Success
                };
                // The user is found by Username rather than id, still limited to the branch and
                // system type.
                var Info = SqlConnection.QueryFirstOrDefault<ARAS.Entity.Membership.User>(
                    $@"select U.* 
                        from {Tbl.UserInfo} U 
                        inner join {Tbl.UserBranchInfo} USB on USB.UserId=U.UserId
                        where USB.BranchId={request.BranchId} and USB.SystemTypeId={request.SystemTypeId} and U.Username=@Username", new { Username = request.Username });

                if (Info == null)
                {
                    response.StatusCode = EStatusCode.NotFound;
                    return response;
                }

                // The salt comes from the UserId of the found row, because the request carries
                // only the username.
                Info.Password = Cryptography.Hash(request.Password + '-' + Info.UserId.ToString());
                SqlConnection.Update(Info);

                return response;
            }
        }

        #endregion

        #region DeleteUser


        /// <summary>
        /// Delete User
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public UpdateStatusResponse DeleteUser(DeleteUserRequest request)
        {
            using (var SqlConnection = _DatabaseConnection)
            {
                var response = new UpdateStatusResponse
                {
                    StatusCode = EStatusCode.Success
                };
                var Info = SqlConnection.QueryFirstOrDefault<ARAS.Entity.Membership.User>(
                    $@"select U.* 
                        from {Tbl.UserInfo} U 
                        inner join {Tbl.UserBranchInfo} USB on USB.UserId=U.UserId
                        where USB.BranchId={request.BranchId} and USB.SystemTypeId={request.SystemTypeId} and U.UserId=@UserId", new { UserId = request.UserId });

                // A user not found in the branch and system type still returns Success, so
                // repeating a delete gives the same answer.
                if (Info == null)
                {
                    return response;
                }

                // Deletes the UserInfo row by id alone; the lookup above is the only branch
                // scoping. Execute returns the number of affected rows, which is printed to the
                // console.
                var Delete = SqlConnection.Execute($"delete from {Tbl.UserInfo} where UserId='{request.UserId.ToString()}' ");
               
                Console.WriteLine(Delete);

                return response;
            }
        }

        #endregion



    }
}
