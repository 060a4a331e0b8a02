/*
 * Auto exam info records use GenericRepository with an int key, adding nothing.
 */
using Model.Bralenex;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Exam.AutoExamInfo
{
    public class AutoExamInfoRepository : GenericRepository<Model.Exam.AutoExamInfo, int> ,IAutoExamInfoRepository
    {
    }
}
