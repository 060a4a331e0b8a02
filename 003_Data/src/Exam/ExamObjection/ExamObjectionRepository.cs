/*
 * Exam objection records use GenericRepository with an int key, adding no members.
 */
using Model.Bralenex;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Exam.ExamObjection
{
    public class ExamObjectionRepository : GenericRepository<Model.Exam.ExamObjection, int> ,IExamObjectionRepository
    {
    }
}
