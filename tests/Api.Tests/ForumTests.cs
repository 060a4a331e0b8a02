/*
 * Exercises a presented lesson's forum end to end over HTTP. Each test builds its own lesson,
 * forum topics and enrolled users with the shared helpers, because every test shares the
 * collection's ApiFixture. It then calls the Topic and Post endpoints as signed-in users and
 * checks the JSON replies against EBaseMessageStatusCode values cast to int. Where a reply can't
 * show the outcome, such as rows removed by a delete, it checks the database directly.
 */
using System.Text.Json;
using Dapper;
using Framework.Enums;
using static Api.Tests.CommunicationData;

namespace Api.Tests;

/// <summary>Topics and posts of a presented lesson's forum, through TopicController and PostController.</summary>
[Collection(ApiCollection.Name)]
public class ForumTests(ApiFixture api)
{
    /// <summary>
    /// Page 1 with 50 rows is large enough that a fresh lesson's few topics all fit on it, so the
    /// list asserts see every topic.
    /// </summary>
    private static readonly object AnyPage = new { pageNumber = 1, pageSize = 50 };

    /// <summary>
    /// Keeps the server's order of items, so Assert.Equal checks the order as well as the ids.
    /// </summary>
    private static IEnumerable<int> TopicIds(JsonElement response) => Items(response).Select(a => a.GetProperty("topicId").GetInt32());

    /// <summary>
    /// Wraps /api/Post/Create. A parentId makes the post a reply and attachmentFileIds links files
    /// that already exist; both stay null for a plain top-level post. The reply carries the new
    /// post's id.
    /// </summary>
    private static Task<JsonElement> CreatePost(HttpClient client, int lessonId, int topicId, string body, int? parentId = null, int[] attachmentFileIds = null) =>
        Post(client, "/api/Post/Create", new { presentedLessonId = lessonId, topicId, body, parentId, attachmentFileIds });

    [Fact]
    public async Task Topic_widget_and_lists_show_the_open_and_the_ended_topics_of_the_users_lessons()
    {
        var (lessonId, forumId) = Lesson(api);
        // The asserts below expect the topic made with 5 in the current lists and the one made
        // with -1 only in the past list.
        var open = Topic(api, forumId, "Open topic", 5);
        var ended = Topic(api, forumId, "Ended topic", -1);
        // Only this member is enrolled in the lesson, and the widget and lists are limited to the
        // caller's own lessons.
        var member = User(api, "Student", lessonId).Client;

        Assert.Equal(new[] { open }, TopicIds(await ApiFixture.GetJson(member, "/api/Topic/GetTopicWidget")));
        Assert.Equal(new[] { open }, TopicIds(await Post(member, "/api/Topic/FetchCurrentTopicList", AnyPage)));
        Assert.Equal(new[] { ended }, TopicIds(await Post(member, "/api/Topic/FetchPastTopicList", AnyPage)));
        // A student enrolled in no lesson gets an empty widget, even though open topics exist in
        // other lessons.
        Assert.Empty(TopicIds(await ApiFixture.GetJson(User(api, "Student").Client, "/api/Topic/GetTopicWidget")));
    }

    [Fact]
    public async Task A_topic_shows_its_posts_with_their_files_and_marks_them_viewed()
    {
        var (lessonId, forumId) = Lesson(api);
        var topicId = Topic(api, forumId, "Viewed topic", 5);
        var writer = User(api, "Student", lessonId).Client;
        var reader = User(api, "Student", lessonId).Client;
        int fileId;
        // The file row is inserted straight into the database, so the post can link it without an
        // upload. Its FileName ends the URL checked below.
        using (var connection = api.Open())
            fileId = connection.QuerySingle<int>("""
                INSERT INTO Attachment.AttachmentFile (FileName, FileTitle, FileSize, AttachmentFileType, IsPublic, CreateDateTime)
                VALUES ('notes.pdf', 'Notes', 10, 1, 0, GETDATE());
                SELECT CAST(SCOPE_IDENTITY() AS int);
                """);
        var postId = (await CreatePost(writer, lessonId, topicId, "First post", attachmentFileIds: [fileId])).GetProperty("id").GetInt32();
        // The reader answers the first post, so the topic gets a second post whose parentId is the
        // first post's id.
        var reply = await CreatePost(reader, lessonId, topicId, "A reply", postId);
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(reply));

        var unread = () => Post(reader, "/api/Topic/FetchCurrentTopicList", AnyPage);
        // Both posts count as unread for the reader, including the reply he wrote himself, until
        // he opens the topic.
        Assert.Equal(2, Items(await unread()).Single().GetProperty("unReadPostCount").GetInt32());
        // Opening the topic through GetTopic marks its posts viewed, so the same list call further
        // down reports 0 unread.
        var topic = await ApiFixture.GetJson(reader, $"/api/Topic/GetTopic?presentedLessonId={lessonId}&topicId={topicId}");
        Assert.Equal("Viewed topic", topic.GetProperty("topic").GetProperty("title").GetString());
        // Posts come back oldest first, so the reply follows the post it answers.
        Assert.Equal(new[] { "First post", "A reply" }, Items(topic, "posts").Select(a => a.GetProperty("body").GetString()));
        Assert.Equal(postId, Items(topic, "posts").Last().GetProperty("parentId").GetInt32());
        var file = Items(topic, "attachments").Single();
        // The expected URL joins a fixed host, a Branch-1 segment, a pdf folder and the stored
        // FileName.
        Assert.Equal((postId, "http://127.0.0.1:5020/Branch-1/pdf/notes.pdf"), (file.GetProperty("postId").GetInt32(), file.GetProperty("url").GetString()));
        Assert.Equal(0, Items(await unread()).Single().GetProperty("unReadPostCount").GetInt32());

        // This second lesson does not own the topic, so reading or posting through it gives
        // RecordNotFound, even for the admin.
        var otherLesson = Lesson(api).LessonId;
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound,
            Status(await ApiFixture.GetJson(api.Admin(), $"/api/Topic/GetTopic?presentedLessonId={otherLesson}&topicId={topicId}")));
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, Status(await CreatePost(api.Admin(), otherLesson, topicId, "Elsewhere")));
    }

    [Fact]
    public async Task Likes_and_dislikes_are_counted_and_their_users_listed()
    {
        var (lessonId, forumId) = Lesson(api);
        var topicId = Topic(api, forumId, "Voted topic", 5);
        var (likerId, liker) = User(api, "Student", lessonId);
        var (dislikerId, disliker) = User(api, "Student", lessonId);
        // The liker also writes the post, so one user both owns the post and likes it.
        var postId = (await CreatePost(liker, lessonId, topicId, "Vote on me")).GetProperty("id").GetInt32();

        await Post(liker, "/api/Post/LikeAndDisLikePost", new { postId, presentedLessonId = lessonId, like = true });
        await Post(disliker, "/api/Post/LikeAndDisLikePost", new { postId, presentedLessonId = lessonId, like = false });

        var post = (await ApiFixture.GetJson(liker, $"/api/Post/GetPostStatistics?postId={postId}&presentedLessonId={lessonId}")).GetProperty("post");
        // Read as the liker, so isLiked is true and isDisLiked false, while the counts also
        // include the other user's dislike.
        Assert.Equal((1, 1, true, false), (post.GetProperty("likeCount").GetInt32(), post.GetProperty("disLikeCount").GetInt32(),
            post.GetProperty("isLiked").GetBoolean(), post.GetProperty("isDisLiked").GetBoolean()));
        // Calls one of the two user-list actions by name and keeps each user's id in the server's
        // order.
        var users = async (string list) => Items(await ApiFixture.GetJson(liker,
            $"/api/Post/{list}?postId={postId}&presentedLessonId={lessonId}&pageNumber=1&pageSize=10")).Select(a => a.GetProperty("id").GetInt32());
        Assert.Equal(new[] { likerId }, await users("GetUsersLikedPost"));
        Assert.Equal(new[] { dislikerId }, await users("GetUsersDislikedPost"));
    }

    [Fact]
    public async Task Liking_twice_takes_the_like_back_and_a_dislike_replaces_a_like()
    {
        var (lessonId, forumId) = Lesson(api);
        var topicId = Topic(api, forumId, "Twice topic", 5);
        var voter = User(api, "Student", lessonId).Client;
        var postId = (await CreatePost(voter, lessonId, topicId, "Like me twice")).GetProperty("id").GetInt32();
        // Sends one vote and reads the counts from the post in the reply, so each call shows the
        // state right after that vote.
        async Task<(int, int)> vote(bool like)
        {
            var post = (await Post(voter, "/api/Post/LikeAndDisLikePost", new { postId, presentedLessonId = lessonId, like })).GetProperty("post");
            return (post.GetProperty("likeCount").GetInt32(), post.GetProperty("disLikeCount").GetInt32());
        }

        // Trace: a like gives (1,0); the same like again takes it back, (0,0); liking again gives
        // (1,0); a dislike then replaces the like, giving (0,1) rather than (1,1).
        Assert.Equal((1, 0), await vote(true));
        Assert.Equal((0, 0), await vote(true));
        Assert.Equal((1, 0), await vote(true));
        Assert.Equal((0, 1), await vote(false));
    }

    [Fact]
    public async Task A_post_is_deleted_by_its_writer_only()
    {
        var (lessonId, forumId) = Lesson(api);
        var topicId = Topic(api, forumId, "Deleted topic", 5);
        var writer = User(api, "Student", lessonId).Client;
        var other = User(api, "Student", lessonId).Client;
        var postId = (await CreatePost(writer, lessonId, topicId, "Delete me")).GetProperty("id").GetInt32();
        // Another user's like gives the post a PostLike row, so the count at the end also shows
        // that the delete removes likes.
        await Post(other, "/api/Post/LikeAndDisLikePost", new { postId, presentedLessonId = lessonId, like = true });
        var delete = (HttpClient client) => Post(client, "/api/Post/Delete", new { postId, presentedLessonId = lessonId, topicId });

        // The order matters: the other user is refused while the post still exists, the writer's
        // delete then succeeds, and a second delete finds nothing.
        Assert.Equal((int)EBaseMessageStatusCode.AccessDenied, Status(await delete(other)));
        Assert.Equal((int)EBaseMessageStatusCode.Success, Status(await delete(writer)));
        Assert.Equal((int)EBaseMessageStatusCode.RecordNotFound, Status(await delete(writer)));
        using var connection = api.Open();
        // The sum is 0 only when the post row and every like row for it are gone from the tables.
        Assert.Equal(0, connection.QuerySingle<int>("SELECT COUNT(*) FROM Forum.Post WHERE PostId = @postId", new { postId })
                        + connection.QuerySingle<int>("SELECT COUNT(*) FROM Forum.PostLike WHERE PostId = @postId", new { postId }));
    }
}
