/*
 * Row of GetElectedPracticeAnswer; UserProfile holds a profile KeyValue, null when the user lacks
 * that profile row.
 */
namespace Data.Practice.PracticeAnswer.Dto;

public class GetElectedPracticeAnswerItemDto
{
    public int PracticeAnswerId { get; set; }
    public string UserProfile { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string SentAnswer { get; set; }
}
