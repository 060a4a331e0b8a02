/*
 * Answers whether a user manages one department or every department in a list, by querying
 * department manager rows through the inherited Exist and GetList helpers. The branch-aware
 * overloads first look up the user's username and return true for supervisor users before any
 * manager rows are checked.
 */
using Data.Membership.Project;
using Data.Membership.User;
using Data.Setting.Setting;
using Framework.Enums;
using Model.Membership;
using Dapper;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Model.Department;
using System;
using Data.Repository;

namespace Data.Department.DepartmentManager
{
    public class DepartmentManagerRepository : GenericRepository<Model.Department.DepartmentManager, int> ,IDepartmentManagerRepository
    {
        public bool HasUserManager(int userId,int departmentId)
        {
            return Exist("where UserId=@UserId and DepartmentId=@DepartmentId",new { UserId=userId,DepartmentId=departmentId});
        }

        /// <summary>
        /// Returns true only when the number of matching rows equals the list length, so a
        /// duplicate id in the list raises the required count without matching more rows. For ids
        /// {3,3}, if the user has one row for department 3, the count is 1 against 2, giving false.
        /// </summary>
        public bool HasUserManager(int userId, List<int> departmentIdList)
        {
            return GetList("where UserId=@UserId and DepartmentId in @DepartmentIds",new { UserId=userId,DepartmentIds=departmentIdList}).Count()== departmentIdList.Count;
        }

        /// <summary>
        /// The user lookup has to yield a user, because its Username is read.
        /// </summary>
        public bool HasUserManager(int branchId ,int userId, int departmentId)
        {
            var settingDa = new SettingRepository();
            var userDa = new UserRepository();
            var user = userDa.GetUser(branchId, userId);
            if (settingDa.IsSupervisorUsers(branchId, user.Username))
                return true;

            return Exist("where UserId=@UserId and DepartmentId=@DepartmentId", new { UserId = userId, DepartmentId = departmentId });
        }

        public bool HasUserManager(int branchId , int userId, List<int> departmentIdList)
        {
            var settingDa = new SettingRepository();
            var userDa = new UserRepository();
            var user = userDa.GetUser(branchId, userId);
            if (settingDa.IsSupervisorUsers(branchId, user.Username))
                return true;
            return GetList("where UserId=@UserId and DepartmentId in @DepartmentIds", new { UserId = userId, DepartmentIds = departmentIdList }).Count() == departmentIdList.Count;
        }
    }
}
