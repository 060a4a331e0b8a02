/*
 * Secondary presented lesson department links use GenericRepository with an int key and add no
 * members.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Department.SecondaryPresentedLessonDepartment
{
    public class SecondaryPresentedLessonDepartmentRepository : GenericRepository<Model.Department.SecondaryPresentedLessonDepartment, int> ,ISecondaryPresentedLessonDepartmentRepository
    {
    }
}
