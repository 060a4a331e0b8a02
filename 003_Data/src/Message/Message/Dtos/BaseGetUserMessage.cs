namespace Data.Message.Message.Dtos;

/// <summary>
/// One page of a message box, newest first, and the row count of the whole box.
/// </summary>
public class BaseGetUserMessage
{
    public List<GetUserMessageItem> Items { get; set; } = new();
    public int TotalCount { get; set; }
}
