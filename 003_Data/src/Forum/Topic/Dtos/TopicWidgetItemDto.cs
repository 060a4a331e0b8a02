/*
 * Row shape that Dapper fills from the topic queries in TopicRepository: a topic, its presented
 * lesson, its date window and its post counts.
 */
using System;

namespace Data.Forum.Topic.Dtos
{
    public class TopicWidgetItemDto
    {
        public int PresentedLessonId { get; set; }
        public int TopicId { get; set; }
        public string PresentedLessonTitle { get; set; }
        public string Title { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int PostCount { get; set; } = 0;
        public int UnReadPostCount { get; set; } = 0;
        public int TotalCount { get; set; } = 0;
    }
}
