namespace Framework.Base;

/// <summary>
/// A bare message written as JSON, e.g. an error key.
/// </summary>
public class MessageDto<T>
{
    public MessageDto(T message)
    {
        Message = message;
    }

    public T Message { get; }
}
