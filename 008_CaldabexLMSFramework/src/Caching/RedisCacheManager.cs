using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using StackExchange.Redis;
using Caldabex.LMS.Framework.Utility;
using Newtonsoft.Json;


namespace Caldabex.LMS.Framework.Caching
{
    /// <summary>
    /// Redis-backed ICacheManager. Every single-key operation prefixes the key with the
    /// installation cache key from settings, so several installations can share one Redis server.
    /// </summary>
    public class RedisCacheManager : ICacheManager
    {

        /// <summary>
        /// Built once per process on first use. AbortOnConnectFail false lets Connect return a
        /// multiplexer that keeps retrying instead of throwing when the server is down.
        /// </summary>
        private static Lazy<ConfigurationOptions> configurations = new Lazy<ConfigurationOptions>(() => {
            ConfigurationOptions configurationOptions = new ConfigurationOptions();

            configurationOptions.EndPoints.Add(AppSettingHelper.GetSetting("RedisCacheServerAddress"));
            configurationOptions.ConnectTimeout = 100000;
            configurationOptions.SyncTimeout = 100000;
            configurationOptions.AllowAdmin = true;
            configurationOptions.AbortOnConnectFail = false;
            configurationOptions.Password = "REDIS_PASSWORD_PLACEHOLDER";
            return configurationOptions;
        }
        );
        /// <summary>
        /// Gets the multiplexer. One of these is fine for the whole app.  
        /// </summary>
        private static ConnectionMultiplexer _connectionMultiplexer;
        private readonly IDatabase _dataBase;
        private IServer _server;
        private string _installationCachekey;
        public RedisCacheManager()
        {
            // The multiplexer is static and shared, made once under a lock; while the server is
            // down it keeps retrying (AbortOnConnectFail false), so it is never replaced.
            lock (configurations)
                if (_connectionMultiplexer == null)
                    _connectionMultiplexer = ConnectionMultiplexer.Connect(RedisCacheManager.configurations.Value);

            _dataBase = _connectionMultiplexer.GetDatabase();
            var endpoints = _connectionMultiplexer.GetEndPoints();
            // Key scans below go only to the first endpoint, so keys held on other endpoints are
            // never enumerated or removed.
            _server = _connectionMultiplexer.GetServer(endpoints.First());
            _installationCachekey = AppSettingHelper.GetSetting("InstallationCachekey");
        }
        /// <summary>
        /// The prefix is passed in rather than taken from settings, and matching ignores case. This
        /// lets another installation's keys be removed; an empty prefix matches every key.
        /// </summary>
        public void RemoveByInstallationCachekey(string InstallationCachekey)
        {            
            // ToArray takes a snapshot of the scanned keys before any delete, so deleting does not
            // disturb the enumeration.
            foreach (var key in _server.Keys().Select(key => (string)key).ToArray())
            {
                if (key.StartsWith(InstallationCachekey,StringComparison.OrdinalIgnoreCase)) {
                    _dataBase.KeyDelete((RedisKey)key);
                }
            }
        }
        /// <summary>
        /// Gets a value from cache whose key is key.
        /// </summary>
        /// <param name="key">Entity key.</param>
        public object Retrieve(string key)
        {
            key = _installationCachekey + key;
            var valueFromCache = _dataBase.StringGet(key);

            // A missing key returns the empty RedisValue itself, not null, so callers get a
            // non-null object on a miss.
            if (!valueFromCache.HasValue)
                return valueFromCache;

            return JsonHelper.Deserialize<object>((byte[])valueFromCache);
        }
        /// <summary>
        /// Gets a value from cache whose key is key.
        /// </summary>
        /// <param name="key">Entity key.</param>
        public T Retrieve<T>(string key)
        {
            key = _installationCachekey + key;
           
            // KeyExists followed by StringGet is two round trips. The key can expire in between,
            // which is why HasValue is checked again.
            if (_dataBase.KeyExists(key))
            {
                var valueFromCache = _dataBase.StringGet(key);

                 if (!valueFromCache.HasValue)
                    return JsonHelper.Deserialize<T>(null);

                return JsonHelper.Deserialize<T>((byte[])valueFromCache);
            }
            return JsonHelper.Deserialize<T>(null);
        }
        /// <summary>
        /// Gets a value from cache whose key is key.
        /// </summary>
        /// <param name="key">Entity key.</param>
        public T Retrieve<T>(string key, int pageIndex)
        {
            key = _installationCachekey + key;
            var valueFromCache = _dataBase.StringGet(key);

            if (!valueFromCache.HasValue)
                return JsonHelper.Deserialize<T>(null);

            return JsonHelper.Deserialize<T>((byte[])valueFromCache);
        }

        /// <summary>
        /// If the cache contains an entity whose key is key, returns true, otherwise returns false.
        /// </summary>
        /// <param name="key">Entity key.</param>
        public bool Contain(string key)
        {
            key = _installationCachekey + key;
            // Enumerates every key on the server and compares each one, so the cost grows with the
            // size of the whole keyspace.
            return _server.Keys().Contains(key);
        }

        /// <summary>
        /// 
        /// Sets key to hold the value of value. 
        /// 
        /// </summary>
        /// <param name="key">Entity key.</param>
        /// <param name="value">Value to be stored in cache.</param>
        public void Store(string key, object value)
        {
            key = _installationCachekey + key;
            // A null value stores nothing and leaves any existing entry untouched.
            if (value == null)
                return;

            var valueToCache = JsonHelper.Serialize(value);
            // Default lifetime is 5 minutes.
            var cacheExpiration = TimeSpan.FromMinutes(5);

            _dataBase.StringSet(key, valueToCache, cacheExpiration);
        }

        /// <summary>
        /// 
        /// Sets key to hold the value of value. 
        /// 
        /// </summary>
        /// <param name="key">Entity key.</param>
        /// <param name="cacheTime">Cache time in minutes.</param>
        /// <param name="value">Value to be stored in cache.</param>
        public void Store(string key, object value, int cacheTime)
        {
            key = _installationCachekey + key;
            if (value == null)
                return;

            var valueToCache = JsonHelper.Serialize(value);
            // cacheTime is in minutes, for example CacheTime.AnHour (60) gives a 60-minute expiry.
            var cacheExpiration = TimeSpan.FromMinutes(cacheTime);

            _dataBase.StringSet(key, valueToCache, cacheExpiration);
        }
        public void AppendToCollection(string key, object value)
        {
            key = _installationCachekey + key;
            var collection = JsonHelper.Deserialize<List<object>>((byte[])_dataBase.StringGet(key)) ?? new List<object>();
            collection.Add(value);
            var valueToCache = JsonHelper.Serialize(collection);

            // The value joins the JSON array held at key (a new one when there is none) and the array
            // is written back whole. A new key gets no expiry; an existing one keeps its own.
            _dataBase.StringSet(key, valueToCache, null, true);
        }
        public void ModifyCollection(string key, object value)
        {
            key = _installationCachekey + key;
            var oldData = JsonHelper.Deserialize<List<object>>((byte[])_dataBase.StringGet(key)) ?? new List<object>();
            oldData.Add(value);

            var valueToCache = JsonHelper.Serialize(oldData);

            _dataBase.StringSet(key, valueToCache, null, true);
        }

        public void Reset(string key, object value)
        {
            key = _installationCachekey + key;
            throw new NotImplementedException();
        }

        public bool IsSet(string key)
        {
            key = _installationCachekey + key;
            throw new NotImplementedException();
        }

        /// <summary>
        /// Removes the value whose key is key.
        /// </summary>
        /// <param name="key">Entity key.</param>
        public void Remove(string key)
        {
            key = _installationCachekey + key;
            _dataBase.KeyDelete(key);
        }

        public void RemoveByBranchId(int branchId)
        {
            // Keys are matched by substring anywhere in the key, not by prefix.
            var CacheStringToCheckContaining = _installationCachekey + string.Format("BranchId:{0}-", branchId);

            foreach (var item in _server.Keys().Where(a => a.ToString().Contains(CacheStringToCheckContaining)).ToList())
            {
                _dataBase.KeyDelete(item);
            }
        }

        public void RemoveByEntity(int branchId, string entity)
        {
            // The installation key is part of the format string, so any braces in it would be read
            // as format placeholders.
            var CacheStringToCheckContaining = string.Format(_installationCachekey + "BranchId:{0}-Entity:{1}-", branchId, entity);
            foreach (var key in _server.Keys())
            {
                // Each scanned key is itself used as a format string; a key containing "{" or "}"
                // makes string.Format throw.
                var CacheString = string.Format((string)key, branchId);
                if (CacheString.StartsWith(CacheStringToCheckContaining))
                {
                    RemoveByPattern(CacheString);
                }
            }
        }

        public void RemoveByUserId(int branchId, int userId)
        {

            // The entity slot is formatted as empty, so this yields
            // "BranchId:{b}-Entity:-UserId:{u}-".
            var CacheStringToCheckContaining = string.Format("BranchId:{0}-Entity:{1}-UserId:{2}-", branchId, "", userId);
            // The user's keys of the branch, of any entity: the installation key and branch segment
            // start the key, and the user segment follows the entity.
            var branchPrefix = _installationCachekey + string.Format("BranchId:{0}-", branchId);
            var userSegment = CacheStringToCheckContaining.Substring(CacheStringToCheckContaining.IndexOf("-UserId:"));
            foreach (var key in _server.Keys())
            {
                if (key.ToString().StartsWith(branchPrefix) && key.ToString().Contains(userSegment))
                {
                    RemoveByPattern(key);
                }

            }
        }

        public void RemoveByEntityAndUserId(int branchId, string entity, int userId)
        {
            var CacheStringToCheckContaining = string.Format("BranchId:{0}-Entity:{1}-UserId:{2}-", branchId, entity, userId);
            CacheStringToCheckContaining = _installationCachekey + CacheStringToCheckContaining;
            foreach (var key in _server.Keys())
            {
                // An exact match is required, so keys carrying anything after the trailing '-' are
                // not removed.
                if (key.ToString() == CacheStringToCheckContaining)
                {
                    RemoveByPattern(key);
                }
            }

        }

        public void RemoveByEntityAndEntityId(int branchId, string entity, int entityId)
        {
            var CacheStringToCheckContaining = string.Format("BranchId:{0}-Entity:{1}-EntityId:{2}-", branchId, entity, entityId);
            CacheStringToCheckContaining = _installationCachekey + CacheStringToCheckContaining;
            foreach (var key in _server.Keys())
            {
                if (key.ToString() == CacheStringToCheckContaining)
                {
                    RemoveByPattern(key);
                }
            }
        }

        public void RemoveByEntityAndEntityIdAndUserId(int branchId, string entity, int entityId, int userId)
        {
            var CacheStringToCheckContaining = string.Format("BranchId:{0}-Entity:{1}-EntityId:{2}-UserId:{3}-", branchId, entity, entityId, userId);
            CacheStringToCheckContaining = _installationCachekey + CacheStringToCheckContaining;

            foreach (var key in _server.Keys())
            {
                // Compares RedisKey to string by exact value.
                if (key == CacheStringToCheckContaining)
                    RemoveByPattern(key);
            }

        }

        /// <summary>
        /// Clear all cache data
        /// </summary>
        public void Clear()
        {
            // GetEndPoints(true) includes configured endpoints, and FlushAllDatabases needs
            // AllowAdmin. This wipes every database on the server, including other installations'
            // keys.
            foreach (var ep in _connectionMultiplexer.GetEndPoints(true))
            {

                var server = _connectionMultiplexer.GetServer(ep);
                server.FlushAllDatabases();
            }
        }

        private void RemoveByPattern(string key)
        {
            _dataBase.KeyDelete(key);
        }

        public void Clear(int branchId)
        {
            // There is no trailing '-', so branch 1 also matches branches 10, 11, 100 and so on.
            var cacheStringToCheckContaining = string.Format(_installationCachekey + "BranchId:{0}", branchId);
            foreach (var key in _server.Keys())
            {
                if (key.ToString().StartsWith(cacheStringToCheckContaining))
                {
                    RemoveByPattern(key);
                }
            }
        }

        /// <summary>
        /// 
        /// Sets key to hold the value of value. 
        /// 
        /// </summary>
        /// <param name="key">Entity key.</param>
        /// <param name="value">Value to be stored in cache.</param>
        /// <param name="CacheTimeSecond">Cache time in seconds.</param>
        public void StoreCacheTimeSecond(string key, object value, int CacheTimeSecond)
        {
            key = _installationCachekey + key;
            if (value == null)
                return;

            var valueToCache = JsonHelper.Serialize(value);
            // The expiry is in seconds. Zero or negative values give a non-positive expiry, which
            // Redis rejects.
            var cacheExpiration = TimeSpan.FromSeconds(CacheTimeSecond);

            _dataBase.StringSet(key, valueToCache, cacheExpiration);
        }

        /// <summary>
        /// No installation prefix is added, so this matches keys of every installation that contain
        /// the text.
        /// </summary>
        public void RemoveContain(string key)
        {
            foreach (var item in _server.Keys())
            {
                if (item.ToString().Contains(key))
                {
                    RemoveByPattern(item);
                }

            }
        }
    }
}
