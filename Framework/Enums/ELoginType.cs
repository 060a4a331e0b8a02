namespace Framework.Enums;

/// <summary>
/// How a login is checked.
/// </summary>
public enum ELoginType
{
    DefaultCredential = 1,
    ActiveDirectory = 2,
    LdapNtlmCredential = 5,
}
