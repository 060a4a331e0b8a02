namespace Framework.Enums;

/// <summary>
/// State of a self-registered user; a branch's DefaultRegistrationStatus setting names one.
/// </summary>
public enum ERegistrationStatus
{
    Waiting = 0,
    AutoRegister = 1,
}
