/*
 * Term repository contract adding a user's workbook for a term, a workbook of the term's presented
 * lessons, and a user's terms in a branch.
 */
using Data.LMS.Term.Dto;
using Data.Repository;

namespace Data.LMS.Term;

public interface ITermRepository : IGenericRepository<Model.LMS.Term , int>
{
    List<UserTermWorkBookDto> GetUserTermWorkBook(int termId, int userId);
    List<UserTermWorkBookDto> GetPresentedLessonsOfTermWorkBook(int termId, int userId);
    List<Model.LMS.Term> GetUserTermList(int userId, int branchId);
}
