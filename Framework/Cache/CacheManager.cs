/*
 * Puts IMemoryCache behind ICacheManager: a write takes either an ECacheTime, turned into an
 * absolute expiry by ExpiresAt, or a number of seconds used as a relative expiry.
 */
using Microsoft.Extensions.Caching.Memory;

namespace Framework.Cache;

public class CacheManager : ICacheManager
{
    private readonly IMemoryCache _memoryCache;

    public CacheManager(IMemoryCache memoryCache)
    {
        _memoryCache = memoryCache;
    }

    public object Read(string key) => _memoryCache.Get(key);

    /// <summary>
    /// A stored null or a value of another type gives default, not a cast exception.
    /// </summary>
    public T Read<T>(string key) => _memoryCache.Get(key) is T value ? value : default;

    public void Write(string key, object value, ECacheTime time) => _memoryCache.Set(key, value, ExpiresAt(time, DateTimeOffset.Now));

    public void Write(string key, object value, int seconds) => _memoryCache.Set(key, value, TimeSpan.FromSeconds(seconds));

    public void Remove(string key) => _memoryCache.Remove(key);

    public void Clear() => (_memoryCache as MemoryCache)?.Clear();

    /// <summary>
    /// When an entry written at <paramref name="now"/> for <paramref name="time"/> expires.
    /// </summary>
    public static DateTimeOffset ExpiresAt(ECacheTime time, DateTimeOffset now)
    {
        if (time != ECacheTime.Minute0To15)
            return now.AddSeconds((int)time);
        var hour = new DateTimeOffset(now.Year, now.Month, now.Day, now.Hour, 0, 0, now.Offset);
        // Minute0To15 rounds up to the next quarter hour: written at 10:37, 37 / 15 + 1 = 3
        // quarters gives 10:45; at 10:45, 4 quarters gives 11:00. Other values add their seconds,
        // e.g. Min60 adds 3600.
        return hour.AddMinutes((now.Minute / 15 + 1) * 15);
    }
}
