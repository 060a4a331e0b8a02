/*
 * Exam repository contract covering a dashboard widget, current and past exam lists for a user in
 * a branch, exam details, and self exams that a user can list, create and read question choices
 * for.
 */
using Data.Exam.Exam.Dtos;
using Data.Exam.Exam.Request;
using Data.Repository;
using Data.VirtualClass.Meeting.Dtos;
using Framework.Helper;

namespace Data.Exam.Exam;

public interface IExamRepository : IGenericRepository<Model.Exam.Exam, int>
{
    /// <summary>
    /// If a caller omits take, it defaults to 10.
    /// </summary>
    IEnumerable<ExamWidgetItemDto> GetExamWidget(int branchId,int userId, int take = 10);
    List<ExamDto> FetchCurrentExamList(int branchId, int userId, CollectionHelper collectionHelper);
    List<ExamDto> FetchPastExamList(int branchId, int userId, CollectionHelper collectionHelper);
    GetExamInformationDto GetExamInformation(int examId, int userId);
    GetCustomExamDto GetCustomExam(int examId);
    List<GetSelfExamDto> GetSelfExamList(int presentedLessonId, int userId);
    int? AddSelfExam(AddSelfExamRequest request);
    List<GetSelfExamQuestionChoiceListDto> GetSelfExamQuestionChoiceList(int examId, int userId);
}
