/*
 * Row that Dapper fills from the point queries in PointRepository: a user's identity and profile
 * image, summed points, rank and branch role name.
 */
namespace Data.Gamification.Point.Dtos
{
    public class UserPointItem
    {
        public int Rank { get; set; }
        public int userId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Username { get; set; }
        public string DisplayName { get; set; }
        public string ImageProfile { get; set; }
       public double TotalPoint { get; set; }
        public string RoleName { get; set; }
    }
}
