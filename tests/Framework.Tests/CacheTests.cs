/*
 * Drives a MemoryCache through a settable clock to check CacheManager's expirations, and checks
 * the quarter-hour expiry that CacheManager computes for Minute0To15.
 */
using Framework.Cache;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Internal;
using Xunit;

public class CacheTests
{
    private class Clock : ISystemClock
    {
        public DateTimeOffset UtcNow { get; set; } = DateTimeOffset.UtcNow;
    }

    [Fact]
    public void EntriesExpireAfterTheirTime()
    {
        // MemoryCache reads time from this clock, so moving UtcNow expires entries without
        // waiting.
        var clock = new Clock();
        var cache = new CacheManager(new MemoryCache(new MemoryCacheOptions { Clock = clock }));
        cache.Write("captcha", "123456", 90);
        cache.Write("widget", new List<int> { 1 }, ECacheTime.OneMinute);

        clock.UtcNow += TimeSpan.FromSeconds(59);
        Assert.Equal("123456", cache.Read<string>("captcha"));
        Assert.NotNull(cache.Read("widget"));
        // A read with the wrong type gives null rather than throwing.
        Assert.Null(cache.Read<List<string>>("widget"));

        // At 61 s the one-minute entry is gone, while the 90-second entry lasts until 91 s.
        clock.UtcNow += TimeSpan.FromSeconds(2);
        Assert.Null(cache.Read("widget"));
        Assert.Equal("123456", cache.Read<string>("captcha"));

        clock.UtcNow += TimeSpan.FromSeconds(30);
        Assert.Null(cache.Read<string>("captcha"));
    }

    [Theory]
    [InlineData("2024-05-01T10:07:30+03:30", "2024-05-01T10:15:00+03:30")]
    [InlineData("2024-05-01T10:45:00+03:30", "2024-05-01T11:00:00+03:30")]
    [InlineData("2024-05-01T23:59:59+03:30", "2024-05-02T00:00:00+03:30")]
    public void Minute0To15LastsUntilTheNextQuarterHour(string now, string expires)
    {
        // A time exactly on a quarter hour moves to the next one, and 23:59:59 rolls over into the
        // next day.
        Assert.Equal(DateTimeOffset.Parse(expires), CacheManager.ExpiresAt(ECacheTime.Minute0To15, DateTimeOffset.Parse(now)));
    }
}
