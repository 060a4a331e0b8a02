using System.ComponentModel;
using System.Reflection;
using Framework.Enums;

namespace Framework;

/// <summary>
/// Builds a result message from a status code, with the code's default text (no branch or language).
/// </summary>
public static class MessageResponse
{
    private static readonly HashSet<EBaseMessageStatusCode> SuccessCodes = new()
    {
        EBaseMessageStatusCode.DefaultSuccess, EBaseMessageStatusCode.OPERLAY_SUCCESS, EBaseMessageStatusCode.OperationSuccess,
        EBaseMessageStatusCode.OperationSuccessful, EBaseMessageStatusCode.Success, EBaseMessageStatusCode.Successfull
    };

    public static BaseMessage FindMessage(EBaseMessageStatusCode statusCode)
    {
        var description = typeof(EBaseMessageStatusCode).GetField(statusCode.ToString())?.GetCustomAttribute<DescriptionAttribute>();
        return new BaseMessage
        {
            StatusCode = statusCode,
            Message = description?.Description ?? statusCode.ToString(),
            Success = SuccessCodes.Contains(statusCode)
        };
    }
}

/// <summary>
/// The login-required or access-denied answer; base of the other message-only results.
/// </summary>
public class BaseErrorDto<T>
{
    public BaseErrorDto(T messageResponse)
    {
        MessageResponse = messageResponse;
    }

    public T MessageResponse { get; }
}

/// <summary>
/// A result that carries only its message.
/// </summary>
public class MessageResponse<T> : BaseErrorDto<T>
{
    public MessageResponse(T messageResponse) : base(messageResponse)
    {
    }
}

/// <summary>
/// A result that carries only its message.
/// </summary>
public class ResponseResult<T> : BaseErrorDto<T>
{
    public ResponseResult(T messageResponse) : base(messageResponse)
    {
    }
}

/// <summary>
/// A result that carries only its message (the name is as the callers write it).
/// </summary>
public class d<T> : BaseErrorDto<T>
{
    public d(T messageResponse) : base(messageResponse)
    {
    }
}
