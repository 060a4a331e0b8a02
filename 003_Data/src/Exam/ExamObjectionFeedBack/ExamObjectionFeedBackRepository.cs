/*
 * Exam objection feedback records use GenericRepository with an int key, adding no members.
 */
using Model.Bralenex;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Exam.ExamObjectionFeedBack
{
    public class ExamObjectionFeedBackRepository : GenericRepository<Model.Exam.ExamObjectionFeedBack, int> ,IExamObjectionFeedBackRepository
    {
    }
}
