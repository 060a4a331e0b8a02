/*
 * Pairs an OnlineUserCommands value with a resource key string.
 */
using Caldabex.LMS.Common.Enums;

namespace Caldabex.LMS.Framework.OnlineUser.Model
{
    public class ExcutedComanadResponse
    {
        public OnlineUserCommands Command { get; set; }
        public string ResourceKey { get; set; }
    }
}
