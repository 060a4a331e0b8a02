/*
 * Exam activity status records get all their data access from GenericRepository with an int key.
 */
using Data.Exam.ExamActivityStatus;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Exam.ExamActivityStatus
{
    public class ExamActivityStatusRepository : GenericRepository<Model.Exam.ExamActivityStatus, int>, IExamActivityStatusRepository
    {
    }
}
