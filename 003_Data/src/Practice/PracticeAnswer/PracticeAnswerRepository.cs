/*
 * Lists the elected answers of one practice with each author's first and last name and one profile
 * value.
 */
using Dapper;
using Data.Repository;
using Data.Practice.PracticeAnswer.Dto;

namespace Data.Practice.PracticeAnswer;

public class PracticeAnswerRepository : GenericRepository<Model.Practice.PracticeAnswer, int>,
    IPracticeAnswerRepository
{
    public IEnumerable<GetElectedPracticeAnswerItemDto> GetElectedPracticeAnswer(int practiceId)
    {
        using (var con = GetConnection)
        {
            // The inner join drops answers whose user row is missing, while the left join on
            // ProfileKeyId 1 keeps authors without that profile, leaving UserProfile null.
            var sql =
                $@"  SELECT PA.{nameof(Model.Practice.PracticeAnswer.PracticeAnswerId)}, PA.{nameof(Model.Practice.PracticeAnswer.SentAnswer)},U.{nameof(Model.Membership.User.FirstName)},U.{nameof(Model.Membership.User.LastName)},UP.{nameof(Model.Membership.UserProfile.KeyValue)} as UserProfile
              FROM [{nameof(Practice)}].[{nameof(Model.Practice.PracticeAnswer)}] PA
              inner join [Membership].[User] U on U.{nameof(Model.Membership.User.UserId)}=PA.{nameof(Model.Practice.PracticeAnswer.UserId)}  
              left join [Membership].[UserProfile] UP on UP.UserId=U.UserId and UP.ProfileKeyId=1
              where {nameof(Model.Practice.PracticeAnswer.PracticeId)}=@{nameof(Model.Practice.PracticeAnswer.PracticeId)} and PA.{nameof(Model.Practice.PracticeAnswer.IsElected)}=1";

            // Dapper buffers rows by default, so the sequence is fully read before the using block
            // closes the connection.
            return con.Query<GetElectedPracticeAnswerItemDto>(sql,
                new
                {
                    PracticeId = practiceId
                });
        }
    }
}
