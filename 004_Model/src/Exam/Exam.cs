/*
 * Maps the Exam.Exam table, holding an exam's settings in one wide row: text fields, scoring and
 * timing values, date windows and many view, reset and display flags. Only ExamId, ExamDisplayType
 * and the two random-display booleans are non-nullable value types; every other property can hold
 * null, while those four default to zero or false on a new object.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Exam;

[Table("Exam", Schema = "Exam")]
public class Exam : BaseModel
    {
#region Properties
 #region *** Primary Keys ***
                [Key]
            public int ExamId { get; set; }
 #endregion
 #region *** Primary Props ***
            public string Title { get; set; }
            public string Code { get; set; }
            public int? EntityId { get; set; }
            /// <summary>
            /// Single-precision and nullable; a value such as 0.1 is held only approximately in a
            /// float.
            /// </summary>
            public float? PassScore { get; set; }
            public int? Duration { get; set; }
            public string Header { get; set; }
            public string Footer { get; set; }
            public string Description { get; set; }
            public int? OrderIndex { get; set; }
            public int? NumberOfEnter { get; set; }
            public DateTime? AnswerSheetViewDate { get; set; }
            public DateTime? ScoreViewDate { get; set; }
            public int ExamDisplayType { get; set; }
            public bool IsRandomQuestionDisplay { get; set; }
            public bool IsRandomAnswerDisplay { get; set; }
            public bool? HasAbilityToResetOnFailureByUser { get; set; }
            /// <summary>
            /// Each count sits beside a nullable reset flag; because the count is also nullable,
            /// null stays distinct from zero.
            /// </summary>
            public int? MaximumCountOfParticipantOnFailour { get; set; }
            public bool? HasAbilityToResetOnSuccessByUser { get; set; }
            public int? MaximumCountOfParticipantOnSuccess { get; set; }
            public bool? IsPassingStateViewableForUser { get; set; }
            public bool? IsQuestionsViewableAfterExam { get; set; }
            public bool? HasAbilityToDownloadAnswerSheet { get; set; }
            public bool? AnswersAreViewableAfterAnswering { get; set; }
            public bool? AllQuestionAreViewableInOnePlace { get; set; }
            public bool? ShowIndicatorStatus { get; set; }
            public bool? ShowStatisticsAfterCompletion { get; set; }
            public bool? ShowDescription { get; set; }
            /// <summary>
            /// Both dates are nullable, and the class itself checks no ordering between StartDate
            /// and EndDate.
            /// </summary>
            public DateTime? StartDate { get; set; }
            public DateTime? EndDate { get; set; }
            public bool? IsAutoExam { get; set; }
            public int? EntityType { get; set; }
            public bool? IsActive { get; set; }
            public bool? IsQuestionTimerViewabaleAfterEnd { get; set; }
            public bool? AnswersAreEditableAfterAnswering { get; set; }
            public float? Score { get; set; }
            public int? ExamType { get; set; }
            public int? Creator { get; set; }
            public bool? IsObjectionable { get; set; }
            /// <summary>
            /// Nullable date beside the nullable IsObjectionable flag; the class does not tie the
            /// two together.
            /// </summary>
            public DateTime? ObjectionExpireDate { get; set; }
 #endregion

 #endregion
    }
