namespace Framework.Cache;

/// <summary>
/// The application's in-memory cache.
/// </summary>
public interface ICacheManager
{
    /// <summary>
    /// The cached value, or null when the key is missing or expired.
    /// </summary>
    object Read(string key);
    /// <summary>
    /// The cached value, or default when the key is missing, expired or holds another type.
    /// </summary>
    T Read<T>(string key);
    void Write(string key, object value, ECacheTime time);
    /// <summary>
    /// Keeps the value for the given number of seconds.
    /// </summary>
    void Write(string key, object value, int seconds);
    void Remove(string key);
    void Clear();
}
