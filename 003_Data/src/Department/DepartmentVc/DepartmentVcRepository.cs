/*
 * Looks up the virtual classroom connection settings of the department that a presented lesson
 * belongs to, mapping them onto an AdobeConnectConection object.
 */
using Framework.AdobeConnect;
using Model.Department;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Department.DepartmentVc
{
    public class DepartmentVcRepository : GenericRepository<Model.Department.DepartmentVc, int> ,IDepartmentVcRepository
    {
        public AdobeConnectConection GetByPresentedLessonId(int presentedLessonId)
        {
            // The column aliases match the target's property names so Dapper can map them. Because
            // there is no ORDER BY, TOP 1 leaves it unspecified which row comes back when the
            // lesson is linked to several departments that have settings.
            string sql = @"SELECT top 1
             DV.VirtualClassBaseUrl as BaseUrl,
             DV.VirtualClassAdminUsername as AdminUsername,
             DV.VirtualClassAdminPassword as AdminPassword,
             DV.VirtualClassFolderName FolderName,
             DV.VirtualClassMaximumConcurrentUser as MaximumConcurrentUser,
             DV.VirtualClassMaximumCapacity as MaximumCapacity,
             DV.AdobeConnectStorage as Storage
            FROM [Department].[DepartmentVc] DV
            inner join  [Department].[Department] D on D.DepartmentId=DV.DepartmentId 
            inner join  [Department].[PresentedLessonDepartment] PD on D.DepartmentId=PD.DepartmentId and PD.PresentedLessonId=@PresentedLessonId";
            using var cn = GetConnection;
            var result = cn.QueryFirstOrDefault<AdobeConnectConection>(sql, new { PresentedLessonId = presentedLessonId });
            // The result is null when no department of the lesson has a DepartmentVc row.
            if(result!=null)
            {
                return result;
            }
            return null;

        }

      
    }
}
