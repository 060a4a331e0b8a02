/*
 * Registers the forum post and topic services in dependency injection as transient, and returns
 * the collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Forum.Post;
using Service.Forum.Topic;

namespace Service.Forum;

public static class ForumServiceMapper
{
    public static IServiceCollection AddForumServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IPostService, PostService>();
        services.AddTransient<ITopicService, TopicService>();
        return services;
    }
}
