namespace Framework.Attributes;

/// <summary>
/// Marks an action that anonymous users may call.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class AnonymousAttribute : Attribute
{
}
