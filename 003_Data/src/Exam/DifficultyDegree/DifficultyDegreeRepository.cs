/*
 * Difficulty degree records use GenericRepository with an int key, adding nothing.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Exam.DifficultyDegree
{
    public class DifficultyDegreeRepository : GenericRepository<Model.Exam.DifficultyDegree, int> ,IDifficultyDegreeRepository
    {
    }
}
