/*
 * Row shape for the Skyroom session queries. Dapper fills each property from the column or alias
 * with the same name, and properties that a query does not select keep their defaults.
 */
using System;

namespace Data.Skyroom.Skyroom.Dtos
{
    public class SkyRoomWidgetItemDto
    {
        public int PresentedLessonId { get; set; }
        public int SkyRoomId { get; set; }
        public string SkyRoomUrl { get; set; }
        public string PresentedLessonTitle { get; set; }
        public string Title { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Duration { get; set; }
        /// <summary>
        /// No query in SkyroomRepository selects TotalCount, so it stays 0 in those results.
        /// </summary>
        public int TotalCount { get; set; }
        public bool IsAllowedToGuestLogin { get; set; }
        public int SectionDetailId { get; set; }
        public bool IsActive { get; set; }
        public int SectionDetailSkyroomSessionId { get; set; }  
    }
}
