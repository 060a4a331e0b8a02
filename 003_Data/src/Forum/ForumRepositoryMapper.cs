/*
 * Registers the forum data layer's repositories with the dependency injection container, so
 * consumers can ask for them by interface. One extension method adds twelve interface-to-class
 * mappings, all transient, and hands the same collection back.
 */
using Data.Forum.Forum;
using Data.Forum.Post;
using Data.Forum.PostAttachmentFile;
using Data.Forum.PostDisLike;
using Data.Forum.PostLike;
using Data.Forum.PostView;
using Data.Forum.Topic;
using Data.Forum.TopicActivityStatus;
using Data.Forum.TopicCompletionCondition;
using Data.Forum.TopicPoint;
using Data.Forum.TopicScore;
using Data.Forum.TopicScoreLog;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Forum
{
    public static class ForumRepositoryMapper
    {
        /// <summary>
        /// Returns the collection it was given, so this call can be chained with further
        /// registrations.
        /// </summary>
        public static IServiceCollection AddForumRepositoryMapper(this IServiceCollection services)
        {
            // With a transient lifetime, every resolution creates a new repository instance, so no
            // consumer shares one with another.
            services.AddTransient<IForumRepository, ForumRepository>();
            services.AddTransient<IPostRepository, PostRepository>();
            services.AddTransient<IPostLikeRepository, PostLikeRepository>();
            services.AddTransient<IPostViewRepository, PostViewRepository>();
            services.AddTransient<ITopicRepository, TopicRepository>();
            services.AddTransient<ITopicActivityStatusRepository, TopicActivityStatusRepository>();
            services.AddTransient<ITopicCompletionConditionRepository, TopicCompletionConditionRepository>();
            services.AddTransient<ITopicPointRepository, TopicPointRepository>();
            services.AddTransient<ITopicScoreRepository, TopicScoreRepository>();
            services.AddTransient<ITopicScoreLogRepository, TopicScoreLogRepository>();
            services.AddTransient<IPostDisLikeRepository, PostDisLikeRepository>();
            services.AddTransient<IPostAttachmentFileRepository, PostAttachmentFileRepository>();
            return services;
        }

    }
}
