/*
 * Exam point records use GenericRepository with an int key, adding nothing.
 */
using Model.Bralenex;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Exam.ExamPoint
{
    public class ExamPointRepository : GenericRepository<Model.Exam.ExamPoint, int> ,IExamPointRepository
    {
    }
}
