namespace Data.Message.Message.Dtos;

/// <summary>
/// One row of a message box: the message, its sender and the box row's read state. TotalCount
/// is filled by Helper.Filter.
/// </summary>
public class GetUserMessageItem : GetReplayMessageItem
{
    public bool IsRead { get; set; }
    public int TotalCount { get; set; }
}
