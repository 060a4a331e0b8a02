/*
 * Defines the cache contract: CacheTime gives expiry lengths, CacheConstant gathers fixed key-name
 * strings, and ICacheManager stores, reads and evicts values by key. In RedisCacheManager, keys
 * passed to Store, Retrieve and Remove get the installation key as a prefix. The RemoveBy methods
 * match keys laid out as "BranchId:{b}-Entity:{e}-..." segments, so callers must build keys in
 * that layout for targeted eviction to find them.
 */
namespace Caldabex.LMS.Framework.Caching
{
    /// <summary>
    /// Values are minutes when cast to int for Store(key, value, cacheTime), which passes cacheTime
    /// to TimeSpan.FromMinutes; for example OneDay is 24 × 60 = 1440.
    /// </summary>
    public enum CacheTime
    {
        OneMminutes = 1,
        FiveMminutes = 5,
        OneQuarter = 15,
        HalfAnHour = 30,
        AnHour = 60,
        SixHours = 360,
        OneDay = 1440,
        OneWeek = 10080,
        OneMonth = 302400
    }
    public static class CacheConstant
    {
        public const string UserId = "UserId";
        public const string User = "User";
        public const string BranchId = "BranchId";
        public const string Definition = "Definition";
        public const string PagedDefinition = "PagedDefinition";
        public const string Operation = "Operation";
        public const string Branch = "Branch";
        public const string Section = "Section";
        public const string PresentedLesson = "PresentedLesson";
        public const string Lesson = "Lesson";
        public const string MeetingGroups = "MeetingGroups";
        public const string System= "System";
        public const string Exam = "Exam";
        public const string Question = "Question";
        public const string Announcement = "Announcement";
        public const string Topic = "Topic";
        public const string Post = "Post";
        public const string Practice = "Practice";
        public const string Meeting = "Meeting";
        public const string Survey = "Survey";
        public const string Onlineuser = "Onlineuser";
        public const string Security = "Security";
        public const string WeeklyActivities = "WeeklyActivities";
        public const string Skyroom = "Skyroom";
        public const string Badge = "Badge";
        public const string Project = "Project";
        public const string MeetingSession = "MeetingSession";
        public const string Citra = "Citra";
    }
    public interface ICacheManager
    {
        object Retrieve(string key);

        T Retrieve<T>(string key);

        T Retrieve<T>(string key, int pageIndex);

        bool Contain(string key);

        void Store(string key, object value);

        void Store(string key, object value, int cacheTime);

        void StoreCacheTimeSecond(string key, object value, int CacheTimeSecond);

        void AppendToCollection(string key, object value);

        void Reset(string key, object value);

        bool IsSet(string key);

        void Remove(string key);

        void RemoveContain(string key);

        /// <summary>
        /// Removes keys containing "BranchId:{id}-" after the installation prefix; branch 4 matches
        /// "BranchId:4-Entity:..." but not "BranchId:41-...", because the dash follows the number.
        /// </summary>
        void RemoveByBranchId(int branchId);

        void RemoveByEntity(int branchId, string entity);

        void RemoveByUserId(int branchId, int userId);

        /// <summary>
        /// These three compare whole keys for equality, so only the exact key
        /// "BranchId:{b}-Entity:{e}-...-" plus prefix is removed, not longer keys that start with
        /// it.
        /// </summary>
        void RemoveByEntityAndUserId(int branchId, string entity, int userId);

        void RemoveByEntityAndEntityId(int branchId, string entity, int entityId);

        void RemoveByEntityAndEntityIdAndUserId(int branchId, string entity, int entityId, int userId);

        void Clear();

        void Clear(int branchId);

        void RemoveByInstallationCachekey(string InstallationCachekey);
    }
}
