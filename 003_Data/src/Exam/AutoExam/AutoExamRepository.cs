/*
 * Auto exam records use GenericRepository with an int key, adding nothing.
 */
using Model.Bralenex;
using System.Data.SqlClient;
using Framework.Enums;
using Data.Repository;

namespace Data.Exam.AutoExam
{
    public class AutoExamRepository : GenericRepository<Model.Exam.AutoExam, int> ,IAutoExamRepository
    {
    }
}
