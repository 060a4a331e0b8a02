/*
 * Serializable view model of a log entry for JSON output. It uses a long Id like ErrorLog.LogId,
 * and every field has an explicit JSON name.
 */
using System;
using Newtonsoft.Json;

namespace Caldabex.LMS.Framework.Logging
{
    [Serializable]
    public class LogViewModel
    {
        /// <summary>
        /// Id, CreateDateTime, RequestUserAgent and UrlReferer keep Pascal-case JSON names, while
        /// every other field starts lowercase. Clients must read these four with that exact casing.
        /// </summary>
        [JsonProperty("Id")]
        public long Id { get; set; }

        [JsonProperty("shortMessage")]
        public string ShortMessage { get; set; }

        [JsonProperty("fullMessage")]
        public string FullMessage { get; set; }

        [JsonProperty("userIpAddress")]
        public string UserIpAddress { get; set; }

        [JsonProperty("serverIpAddress")]
        public string ServerIpAddress { get; set; }
        [JsonProperty("userId")]
        public int? UserId { get; set; }
        [JsonProperty("userName")]
        public string UserName { get; set; }
        [JsonProperty("pageUrl")]
        public string PageUrl { get; set; }
        [JsonProperty("logTypeTitle")]
        public string LogTypeTitle { get; set; }
        [JsonProperty("branchId")]
        public int? BranchId { get; set; }
        [JsonProperty("branchTitle")]
        public string BranchTitle { get; set; }

        [JsonProperty("browser")]
        public string Browser { get; set; }
        [JsonProperty("entityTypeTitle")]
        public string EntityTypeTitle { get; set; }
        [JsonProperty("entityTypeId")]
        public int? EntityTypeId { get; set; }

        [JsonProperty("entityId")]
        public int? EntityId { get; set; }

        [JsonProperty("entityTitle")]
        public string EntityTitle { get; set; }

        /// <summary>
        /// With Json.NET's default settings, CreateDateTime is written as an ISO 8601 string.
        /// </summary>
        [JsonProperty("CreateDateTime")]
        public DateTime CreateDateTime { get; set; }

        [JsonProperty("RequestUserAgent")]
        public string RequestUserAgent { get; set; }
        [JsonProperty("UrlReferer")]
        public string UrlReferer { get; set; }
    }
}
