/*
 * Int-keyed generic repository contract for AutoExamInfo, with no members of its own.
 */
using Data.Repository;

namespace Data.Exam.AutoExamInfo;

public interface IAutoExamInfoRepository : IGenericRepository<Model.Exam.AutoExamInfo, int>
{
}
