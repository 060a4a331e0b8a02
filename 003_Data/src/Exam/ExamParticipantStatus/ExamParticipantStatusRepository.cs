/*
 * Records a user's status in an exam by building a new participant status entity and storing it
 * through the inherited Add.
 */
using System.Data.SqlClient;
using Dapper;
using System;
using Framework.Enums;
using Data.Repository;

namespace Data.Exam.ExamParticipantStatus
{
    public class ExamParticipantStatusRepository : GenericRepository<Model.Exam.ExamParticipantStatus, int> ,IExamParticipantStatusRepository
    {

       
        public void AddNew(int examId, int userId,EUserExamStatus userExamStatus)
        {
            Model.Exam.ExamParticipantStatus examParticipantStatus = new()
            {
                ExamId=examId,
                UserId=userId
            };
            // The creation time is the server's local time, and the status enum is stored as its
            // integer value.
            examParticipantStatus.CreateDateTime = DateTime.Now;
            examParticipantStatus.UserExamStatus = (int)userExamStatus;
            Add(examParticipantStatus);
        }
    }
}
