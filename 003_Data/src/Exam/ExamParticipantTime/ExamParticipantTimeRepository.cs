/*
 * Exam participant time records use GenericRepository with an int key, adding no members.
 */
using Model.Bralenex;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Exam.ExamParticipantTime
{
    public class ExamParticipantTimeRepository : GenericRepository<Model.Exam.ExamParticipantTime, int> ,IExamParticipantTimeRepository
    {
    }
}
