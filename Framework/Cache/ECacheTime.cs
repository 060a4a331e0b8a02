namespace Framework.Cache;

/// <summary>
/// How long a cache entry lives, in seconds; Minute0To15 lasts until the next quarter hour (:00, :15, :30, :45).
/// </summary>
public enum ECacheTime
{
    Minute0To15 = 0,
    OneMinute = 60,
    Min15 = 900,
    FifteenMinutes = 900,
    MediumCacheTime = 1800,
    Min60 = 3600,
    Hour6 = 21600,
    Day = 86400,
    Week = 604800,
}
