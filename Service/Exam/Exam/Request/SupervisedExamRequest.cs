using Framework.Base;

namespace Service.Exam.Exam.Request;

/// <summary>
/// An exam request that carries the branch's limits on users' resets: UserLimited (setting
/// CallteacherForTeacherAddingLimitedCount) is the most times a user may reset an exam, 0 for no limit beyond the
/// exam's own; the users named in SupervisorUsers (setting TeacherAffairAccountsInformation, user names separated by
/// commas) may reset without limits and see the answer sheet before its date.
/// </summary>
public abstract class SupervisedExamRequest : ExamServiceRequest
{
    protected SupervisedExamRequest()
    {
    }

    protected SupervisedExamRequest(BaseRequest baseRequest, int examId) : base(baseRequest, examId)
    {
    }

    public int UserLimited { get; set; }
    public string SupervisorUsers { get; set; }
}
