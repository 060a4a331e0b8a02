namespace Caldabex.LMS.Framework.VeldaniaPersonService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="News", Namespace="http://schemas.datacontract.org/2004/07/VeldaniaWebServices.Business.ViewModels")]
    public class News : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BodyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerIconField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Body {
            get {
                return this.BodyField;
            }
            set {
                if ((object.ReferenceEquals(this.BodyField, value) != true)) {
                    this.BodyField = value;
                    this.RaisePropertyChanged("Body");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((object.ReferenceEquals(this.CreateDateField, value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerIcon {
            get {
                return this.OwnerIconField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerIconField, value) != true)) {
                    this.OwnerIconField = value;
                    this.RaisePropertyChanged("OwnerIcon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
            get {
                return this.SubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectField, value) != true)) {
                    this.SubjectField = value;
                    this.RaisePropertyChanged("Subject");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PersonServiceClient : System.ServiceModel.ClientBase<IPersonService>, IPersonService {
        
        public PersonServiceClient() {
        }
        
        public PersonServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PersonServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersonServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersonServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Person GetPersonInfoById(System.Guid userId) {
            return base.Channel.GetPersonInfoById(userId);
        }
        
        public System.Threading.Tasks.Task<Person> GetPersonInfoByIdAsync(System.Guid userId) {
            return base.Channel.GetPersonInfoByIdAsync(userId);
        }
        
        public Person GetPersonInfo(string nationalCode) {
            return base.Channel.GetPersonInfo(nationalCode);
        }
        
        public System.Threading.Tasks.Task<Person> GetPersonInfoAsync(string nationalCode) {
            return base.Channel.GetPersonInfoAsync(nationalCode);
        }
        
        public UserInfo GetUserByGuid(System.Guid userId) {
            return base.Channel.GetUserByGuid(userId);
        }
        
        public System.Threading.Tasks.Task<UserInfo> GetUserByGuidAsync(System.Guid userId) {
            return base.Channel.GetUserByGuidAsync(userId);
        }
        
        public ContactInfo GetContactInfo(string nationalCode) {
            return base.Channel.GetContactInfo(nationalCode);
        }
        
        public System.Threading.Tasks.Task<ContactInfo> GetContactInfoAsync(string nationalCode) {
            return base.Channel.GetContactInfoAsync(nationalCode);
        }
        
        public PersonImage GetPersonImage(string nationalCode) {
            return base.Channel.GetPersonImage(nationalCode);
        }
        
        public System.Threading.Tasks.Task<PersonImage> GetPersonImageAsync(string nationalCode) {
            return base.Channel.GetPersonImageAsync(nationalCode);
        }
        
        public News[] GetNews(int userType, string nationalCode) {
            return base.Channel.GetNews(userType, nationalCode);
        }
        
        public System.Threading.Tasks.Task<News[]> GetNewsAsync(int userType, string nationalCode) {
            return base.Channel.GetNewsAsync(userType, nationalCode);
        }
        
        public ResponseStatus UpdateMobile(string nationalCode, string newMobile) {
            return base.Channel.UpdateMobile(nationalCode, newMobile);
        }
        
        public System.Threading.Tasks.Task<ResponseStatus> UpdateMobileAsync(string nationalCode, string newMobile) {
            return base.Channel.UpdateMobileAsync(nationalCode, newMobile);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PersonService1Client : System.ServiceModel.ClientBase<IPersonService1>, IPersonService1 {
        
        public PersonService1Client() {
        }
        
        public PersonService1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PersonService1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersonService1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersonService1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Person GetPersonInfoById(System.Guid userId) {
            return base.Channel.GetPersonInfoById(userId);
        }
        
        public System.Threading.Tasks.Task<Person> GetPersonInfoByIdAsync(System.Guid userId) {
            return base.Channel.GetPersonInfoByIdAsync(userId);
        }
        
        public PersonInfo GetLimitPersonInfo(string nationalCode) {
            return base.Channel.GetLimitPersonInfo(nationalCode);
        }
        
        public System.Threading.Tasks.Task<PersonInfo> GetLimitPersonInfoAsync(string nationalCode) {
            return base.Channel.GetLimitPersonInfoAsync(nationalCode);
        }
        
        public UserInfo GetUserByGuid(System.Guid userId) {
            return base.Channel.GetUserByGuid(userId);
        }
        
        public System.Threading.Tasks.Task<UserInfo> GetUserByGuidAsync(System.Guid userId) {
            return base.Channel.GetUserByGuidAsync(userId);
        }
        
        public PersonImage GetPersonImage(string nationalCode) {
            return base.Channel.GetPersonImage(nationalCode);
        }
        
        public System.Threading.Tasks.Task<PersonImage> GetPersonImageAsync(string nationalCode) {
            return base.Channel.GetPersonImageAsync(nationalCode);
        }
        
        public News[] GetNews(int userType, string nationalCode) {
            return base.Channel.GetNews(userType, nationalCode);
        }
        
        public System.Threading.Tasks.Task<News[]> GetNewsAsync(int userType, string nationalCode) {
            return base.Channel.GetNewsAsync(userType, nationalCode);
        }
        
        public ResponseStatus UpdateMobile(string nationalCode, string newMobile) {
            return base.Channel.UpdateMobile(nationalCode, newMobile);
        }
        
        public System.Threading.Tasks.Task<ResponseStatus> UpdateMobileAsync(string nationalCode, string newMobile) {
            return base.Channel.UpdateMobileAsync(nationalCode, newMobile);
        }
        
        public ContactInfo GetContactInfoByUserName(string userName) {
            return base.Channel.GetContactInfoByUserName(userName);
        }
        
        public System.Threading.Tasks.Task<ContactInfo> GetContactInfoByUserNameAsync(string userName) {
            return base.Channel.GetContactInfoByUserNameAsync(userName);
        }
    }
}

namespace Caldabex.LMS.Framework.Caching
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Caching;
    using Caldabex.LMS.Framework.Utility;

    public class CacheKey
    {
        public const string BranchCacheKey = "BranchId:{0}-";
        public const string CacheKeyWithBranchIdAndEntity = "BranchId:{0}-Entity:{1}-";
        public const string CacheKeyWithBranchIdAndEntityAndUserId = "BranchId:{0}-Entity:{1}-UserId:{2}-";
        public const string CacheKeyWithBranchIdAndEntityAndEntityId = "BranchId:{0}-Entity:{1}-EntityId:{2}-";
        public const string CacheKeyWithBranchIdAndEntityAndEntityIdAndUserId = "BranchId:{0}-Entity:{1}-EntityId:{2}-UserId:{3}-";
        public const string CacheKeyWithBranchIdAndRelatedEntityAndRelatedEntityIdAndEntityType = "BranchId:{0}-RelatedEntity:{1}-RelatedEntityId:{2}-EntityType:{3}-";
        public const string CacheKeyWithBranchIdAndRelatedEntityAndRelatedEntityIdAndEntityTypeAndUserId = "BranchId:{0}-RelatedEntity:{1}-RelatedEntityId:{2}-EntityType:{3}-UserId:{4}-";
        public const string CacheKeyWithPageName = "BranchId:{0}-PageName:{1}";
        public const string CacheKeyDisableBranchOperations = "BranchId:{0}-CacheKeyDisableBranchOperations";

        #region Online User
        public const string CacheKeyOnlineUser = "BranchId:{0}-EntityType:{1}-";
        #endregion

        #region Interval history Online User
        public const string CacheKeyIntervalHistoryOnlineUser = "BranchId:{0}-HistoryOnlineUser:{1}-";
        #endregion

        #region Restriction
        public const string CacheKeySessionTimeRestriction = "BranchId:{0}--SessionTimeRestriction";
        public const string CacheKeySessionIpRestriction = "BranchId:{0}--SessionIpRestriction";
        public const string CacheKeySessionAgentRestriction = "BranchId:{0}--SessionAgentRestriction";


        #endregion

        #region Check Time Exam
        public const string CheckTimeExam = "BranchId:{0}--ExamId:{1}-UserId:{2}";

        #endregion
        #region Navbar
        public const string HeaderNootificationCacheKey = "BranchId:{0}-Notification-userId:{1}";
        public const string HeaderMessageCacheKey = "BranchId:{0}-Message-userId:{1}";
        #endregion Navbar
        public const string AllSetting = "BranchId:{0}--AllSetting";
        public const string ExpireTokens = "ExpireTokens";
        public const string GetPresentedLessonCourseTeacherUsers = "GetPresentedLessonCourseTeacherUsers:PresentedLessonId:{0}";
        public const string GetPresentedLessonCourseSectionDetailJump = "GetPresentedLessonCourseSectionDetailJump:PresentedLessonId:{0}";


        public const string GetPresentedLessonCourseCacheKeyByUserId = "BranchId:{0}-GetPresentedLessonCourseCacheKey:PresentedLessonId:{1}-{2}";
        public const string ChangePresentedLessonActivitiesStatus = "ChangePresentedLessonActivitiesStatus:PresentedLessonId:{0}-userId:{1}";

        public const string GetAllModuleDisableCacheKey = "BranchId:{0}-AllModuleDisableCacheKey";
        public const string GetOperationWidthModule = "BranchId:{0}-OperationWidthModule";
        public const string OldToken = "OldToken";

        public const string CheckDepartmentManagerCacheKey = "BranchId:{0}-CheckDepartmentManager-PresentedLessonId:{1}";

        public const string CacheKeyActiveuserCount = "BranchId:{0}-ActiveuserCount";

        public const string UploaderRequest = "BranchId:{0}-Destination:{1}-";


    }

    public static class MemoryCacheProvider
    {
        private static readonly Cache _cache;

        static MemoryCacheProvider()
        {
            try
            {
                if (_cache == null)
                {
                    _cache = HttpRuntime.Cache;
                }
            }
            catch (Exception ex)
            {

            }
        }

        #region DefaultMemoryCache

        /// <summary>
        /// Add an object to the cache.
        /// </summary>
        /// <param name="key">The key for the cache object.</param>
        /// <param name="value">The value of the cache object.</param>
        public static void Add(string key, object value)
        {
            Add(key, value, DateTime.Now.AddMinutes(1));
        }

        /// <summary>
        /// Add an object to the cache.
        /// </summary>
        /// <param name="key">The key for the cache object.</param>
        /// <param name="value">The value of the cache object.</param>
        /// <param name="expiration">The time of expiration</param>
        public static void Add(string key, object value, DateTime expiration)
        {
            if (!String.IsNullOrEmpty(key) && value != null)
            {
                _cache.Add(key, value, null, expiration,
                    System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }
        }

        /// <summary>
        ///  Add object to cache.
        /// </summary>
        /// <param name="cache"></param>
        public static void Add(CacheItem cache)
        {
            Add(cache.Key, cache.Data, cache.Expiration);
        }

        /// <summary>
        /// Add an object to the cache
        /// </summary>
        /// <param name="key">The key for the cache object</param>
        /// <param name="value">The value of the cache object</param>
        /// <param name="slidingExpiration">The time of sliding expiration</param>
        public static void Add(string key, object value, TimeSpan slidingExpiration)
        {
            Add(key, value, DateTime.MaxValue, slidingExpiration, CacheItemPriority.Normal);
        }

        /// <summary>
        /// Add an object to the cache
        /// </summary>
        /// <param name="key">The key for the cache object</param>
        /// <param name="value">The value of the cache object</param>
        /// <param name="slidingExpiration">The time of sliding expiration</param>
        /// <param name="priority">The cache item priority</param>
        public static void Add(string key, object value, TimeSpan slidingExpiration, CacheItemPriority priority)
        {
            Add(key, value, DateTime.MaxValue, slidingExpiration, priority);
        }

        /// <summary>
        /// Add an object to the cache.
        /// </summary>
        /// <param name="key">The key for the cache object.</param>
        /// <param name="value">The value of the cache object.</param>
        /// <param name="expiration">The absolute expiration of the cache object.</param>
        /// <param name="slidingExpiration">The time of sliding expiration</param>
        /// <param name="priority">The cache item priority</param>
        public static void Add(string key, object value, DateTime? expiration, TimeSpan slidingExpiration, CacheItemPriority priority)
        {
            if (!String.IsNullOrEmpty(key) && value != null)
            {
                DateTime exp = expiration.HasValue ? expiration.Value : DateTime.MaxValue;
                _cache.Add(key, value, null, exp, slidingExpiration, priority, null);
            }
        }

        /// <summary>
        /// Get the object from the cache
        /// </summary>
        /// <param name="key">The key for the cache object</param>
        /// <returns></returns>
        public static object Get(string key)
        {
            return _cache[key];
        }


        /// <summary>
        /// Count of cache items
        /// </summary>
        /// <returns></returns>
        public static int Count()
        {
            return _cache.Count;
        }

        /// <summary>
        /// Contains the specified key.
        /// </summary>
        /// <param name="key">The key to check.</param>
        /// <returns>True if found otherwise false.</returns>
        public static bool Contains(string key)
        {
            return ContainsKey(key);
        }


        private static bool ContainsKey(string key)
        {
            try
            {
                if (_cache[key] != null)
                    return true;
            }
            catch (Exception ex)
            {

            }

            return false;
        }


        /// <summary>
        /// Gets the collection of keys held in the cache.
        /// </summary>
        /// <value>The keys collection.</value>
        public static ICollection<string> Keys
        {
            get
            {
                IDictionaryEnumerator enumerator = _cache.GetEnumerator();
                var temp = new List<string>();

                while (enumerator.MoveNext())
                {
                    temp.Add(enumerator.Key.ToString());
                }
                return temp;
            }
        }

        /// <summary>
        /// Gets the collection of values held in the cache.
        /// </summary>
        /// <value>The values collection.</value>
        public static ICollection<object> Values
        {
            get
            {
                IDictionaryEnumerator enumerator = _cache.GetEnumerator();
                var temp = new List<object>();
                while (enumerator.MoveNext())
                {
                    temp.Add(enumerator.Value);
                }
                return temp;
            }
        }

        /// <summary>
        /// Gets the enumerator. 
        /// </summary>
        /// <returns></returns>
        public static IEnumerator GetEnumerator()
        {
            return _cache.GetEnumerator();
        }

        /// <summary>
        /// Remove Items by Pattern
        /// </summary>
        /// <param name="partOfKey">Part Of key</param>
        public static void RemoveByPattern(string partOfKey)
        {
            List<string> deletedKeys = new List<string>();
            IDictionaryEnumerator enumerator = _cache.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string key = enumerator.Key.ToString();
                if (key.Contains(partOfKey))
                    deletedKeys.Add(key);
            }
            int deleteKeyCount = deletedKeys.Count;
            for (var index = 0; index < deleteKeyCount; index++)
            {
                _cache.Remove(deletedKeys[index]);
            }
        }

        /// <summary>
        /// Removes the value with the specified key from the cache
        /// </summary>
        /// <param name="key">key</param>
        public static void Remove(string key)
        {
            _cache.Remove(key);
        }

        /// <summary>
        /// Flush
        /// </summary>
        public static void Flush()
        {
            List<String> deletedKeys = new List<String>();
            IDictionaryEnumerator enumerator = _cache.GetEnumerator();
            while (enumerator.MoveNext())
            {
                deletedKeys.Add((enumerator.Key.ToString()));
            }
            int deleteKeyCount = deletedKeys.Count;
            for (int index = 0; index < deleteKeyCount; index++)
            {
                Remove(deletedKeys[index]);
            }

        }
        /// <summary>
        /// Clear All Keys
        /// </summary>
        public static void Clear()
        {
            Flush();
        }
        #endregion
    }

    [Serializable]
    public class CacheItem
    {
        public string Key { get; set; }

        public object Data { get; set; }

        public DateTime Expiration { get; set; }
    }

    public class MemoryCacheManager : ICacheManager
    {
        #region Fields

        private string _installationCachekey;

        #endregion

        #region Ctor

        private System.Runtime.Caching.ObjectCache Cache
        {
            get { return System.Runtime.Caching.MemoryCache.Default; }
        }
        public MemoryCacheManager()
        {
            _installationCachekey = AppSettingHelper.GetSetting("InstallationCachekey");
        }
        #endregion

        #region Methods

        /// <summary>
        ///	Gets an item from the cache.
        /// </summary>
        /// <param name="key">A unique identifier for the cached item.</param>
        /// <returns>The cached object if found, else an empty Redis value.</returns>
        public object Retrieve(string key)
        {
            key = _installationCachekey + key;
            if (String.IsNullOrEmpty(key)) throw new ArgumentNullException("key");


            if (Cache[key] == null) return default(StackExchange.Redis.RedisValue);

            return JsonHelper.Deserialize<object>(Cache[key] as byte[]);
        }

        /// <summary>
        ///	Gets an item from the cache.
        /// </summary>
        /// <typeparam name="T">The type of the cached object.</typeparam>
        /// <param name="key">A unique identifier for the cached item.</param>
        /// <returns>The cached object if found, else null.</returns>
        public T Retrieve<T>(string key)
        {
            key = _installationCachekey + key;
            if (String.IsNullOrEmpty(key)) throw new ArgumentNullException("key");


            if (Cache[key] == null) return JsonHelper.Deserialize<T>(null);

            return JsonHelper.Deserialize<T>(Cache[key] as byte[]);
        }

        public T Retrieve<T>(string key, int pageIndex)
        {
            key = _installationCachekey + key;
            return default(T);
        }

        public bool Contain(string key)
        {
            key = _installationCachekey + key;
            return this.Cache.Contains(key);
        }

        public T Retrieve<T>(string key, object value)
        {
            key = _installationCachekey + key;
            if (String.IsNullOrEmpty(key)) throw new ArgumentNullException("key");

            return JsonHelper.Deserialize<T>(Cache[key] as byte[]);
        }

        /// <summary>
        ///  Adds a new item into the cache with default cache locking time.
        /// </summary>
        /// <param name="key">A unique identifier for the cached item.</param>
        /// <param name="value">The object to be cached.</param>
        public void Store(string key, object value)
        {
            Store(key, value, 5);
        }

        public void StoreCacheTimeSecond(string key, object value, int CacheTimeSecond)
        {
            key = _installationCachekey + key;
            if (String.IsNullOrEmpty(key)) throw new ArgumentNullException("key");

            if (value == null)
                return;

            if (Cache.Contains(key))
                return;
            var policy = new System.Runtime.Caching.CacheItemPolicy
            {
                Priority = System.Runtime.Caching.CacheItemPriority.Default,
                AbsoluteExpiration = DateTimeOffset.Now.AddSeconds(CacheTimeSecond)
            };

            byte[] serializedObject = JsonHelper.Serialize(value);

            Cache.Add(key, serializedObject, policy);

        }

        /// <summary>
        ///  Adds a new item into the cache with specified cache locking time.
        /// </summary>
        /// <param name="key">A unique identifier for the cached item.</param>
        /// <param name="value">The object to be cached.</param>
        /// <param name="cacheTime">The number of minutes to cache a value.</param>
        public void Store(string key, object value, int cacheTime)
        {
            key = _installationCachekey + key;
            if (String.IsNullOrEmpty(key)) throw new ArgumentNullException("key");

            if (value == null)
                return;

            if (Cache.Contains(key))
                return;

            var policy = new System.Runtime.Caching.CacheItemPolicy
                         {
                             Priority = System.Runtime.Caching.CacheItemPriority.Default,
                             AbsoluteExpiration = DateTimeOffset.Now.AddMinutes(cacheTime)
                         };


            byte[] serializedObject = JsonHelper.Serialize(value);
            Remove(key);
            Cache.Add(key, serializedObject, policy);
        }

        public void AppendToCollection(string key, object value)
        {
        }

        /// <summary>
        /// Re-sets an existing item in the cache. If the item does not already
        /// exist in the cache, the item is not added.
        /// </summary>
        /// <param name="key">A unique identifier for the cached item.</param>
        /// <param name="value">The new value for the cached item.</param>
        public void Reset(string key, object value)
        {
            key = _installationCachekey + key;
            if (String.IsNullOrEmpty(key)) throw new ArgumentNullException("key");

            if (value == null)
                return;

            if (!Cache.Contains(key))
                return;

            Cache[key] = JsonHelper.Serialize(value);
        }

        /// <summary>
        /// Indicates whether there is a cached item for a specified key.
        /// </summary>
        /// <param name="key">A unique identifier for the cached item.</param>
        /// <returns>If an item exists, true; otherwise false.</returns>
        public bool IsSet(string key)
        {
            key = _installationCachekey + key;
            if (String.IsNullOrEmpty(key)) throw new ArgumentNullException("key");

            return Cache.Contains(key);
        }

        /// <summary>
        ///  Removes the cached item associated with the given key.
        /// </summary>
        /// <param name="key">The unique identifier for the cached item.</param>
        public void Remove(string key)
        {
            if (!key.Contains(_installationCachekey))
                key = _installationCachekey + key;

            if (String.IsNullOrEmpty(key)) throw new ArgumentNullException("key");

            Cache.Remove(key);
        }

        public void RemoveContain(string key)
        {
            if (!key.Contains(_installationCachekey))
                key = _installationCachekey + key;

            if (String.IsNullOrEmpty(key)) throw new ArgumentNullException("key");
            foreach (var item in Cache)
            {
                if (item.Key.Contains(key))
                    Remove(item.Key);
            }
        }

        public void RemoveByBranchId(int branchId)
        {
            var pattern = string.Format(CacheKey.BranchCacheKey, branchId, string.Empty).Replace("-", "");
            foreach (var item in Cache)
            {
                if (item.Key.Replace("-", "").Contains(pattern))
                    Remove(item.Key);
            }
        }

        public void RemoveByEntity(int branchId, string entity)
        {
            var pattern = string.Format(CacheKey.CacheKeyWithBranchIdAndEntity, branchId, entity).Replace("-", "");
            foreach (var item in Cache)
            {
                if (item.Key.Replace("-", "").Contains(pattern))
                    Remove(item.Key);
            }
        }

        public void RemoveByUserId(int branchId, int userId)
        {
            foreach (var item in Cache)
            {
                string cacheKey = string.Format(CacheKey.CacheKeyWithBranchIdAndEntityAndUserId, branchId, string.Empty, userId);
                if (item.Key.Contains(string.Format(CacheKey.BranchCacheKey, branchId)) && item.Key.Contains(cacheKey.Substring(cacheKey.IndexOf("-UserId:"))))
                    Remove(item.Key);
            }
        }

        public void RemoveByEntityAndUserId(int branchId, string entity, int userId)
        {
            var pattern = string.Format(CacheKey.CacheKeyWithBranchIdAndEntityAndUserId, branchId, entity, userId).Replace("-", "");
            foreach (var item in Cache)
            {
                if (item.Key.Replace("-", "").Contains(pattern))
                    Remove(item.Key);
            }
        }

        public void RemoveByEntityAndEntityId(int branchId, string entity, int entityId)
        {
            var pattern = string.Format(CacheKey.CacheKeyWithBranchIdAndEntityAndEntityId, branchId, entity, entityId).Replace("-", "");
            foreach (var item in Cache)
            {
                if (item.Key.Replace("-", "").Contains(pattern))
                    Remove(item.Key);
            }
        }

        public void RemoveByEntityAndEntityIdAndUserId(int branchId, string entity, int entityId, int userId)
        {
            var pattern = string.Format(CacheKey.CacheKeyWithBranchIdAndEntityAndEntityIdAndUserId, branchId, entity, entityId, userId).Replace("-", "");
            foreach (var item in Cache)
            {
                if (item.Key.Replace("-", "").Contains(pattern))
                    Remove(item.Key);
            }
        }

        public void Clear()
        {
            foreach (var item in Cache)
                Remove(item.Key);
        }

        public void Clear(int branchId)
        {
            RemoveByBranchId(branchId);
        }

        public void RemoveByInstallationCachekey(string InstallationCachekey)
        {
        }

        #endregion
    }
}
