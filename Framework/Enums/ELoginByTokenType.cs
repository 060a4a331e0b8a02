namespace Framework.Enums;

/// <summary>
/// Client that logs in with a token.
/// </summary>
public enum ELoginByTokenType
{
    App = 2,
}
