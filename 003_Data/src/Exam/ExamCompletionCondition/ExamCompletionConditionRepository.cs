/*
 * Exam completion condition records use GenericRepository with an int key and nothing more.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Exam.ExamCompletionCondition
{
    public class ExamCompletionConditionRepository : GenericRepository<Model.Exam.ExamCompletionCondition, int> ,IExamCompletionConditionRepository
    {
    }
}
