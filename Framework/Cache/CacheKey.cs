namespace Framework.Cache;

/// <summary>
/// Cache keys shared by several callers; {0} is the branch id, {1} the user id.
/// </summary>
public static class CacheKey
{
    public const string GetIntegrationCartableActivities = "Api-BranchId:{0}-IntegrationCartableActivities-UserId:{1}";
}
