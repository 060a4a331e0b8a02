/*
 * Builds a new ExcutedComanadResponse on each call and fills in only its Command and ResourceKey
 * from the arguments.
 */
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Framework.OnlineUser.Model;

namespace Caldabex.LMS.Framework.Utility
{
    public static class OnlineUserHelper
    {

        public static ExcutedComanadResponse GenerateExcutedComanad(OnlineUserCommands Command, string Message, string ResourceKey)
        {
            var Model = new ExcutedComanadResponse
            {
                Command = Command,
                ResourceKey = ResourceKey
            };

            return Model;
        }


    }
}
