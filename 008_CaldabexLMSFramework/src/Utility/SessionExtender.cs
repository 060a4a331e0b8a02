/*
 * Stores a session value that removes itself after a delay on a background task. The session
 * object serves as the lock for both the write and the removal.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace Caldabex.LMS.Framework.Utility
{
    public static class SessionExtender
    {
        public static void AddWithTimeout(this HttpSessionStateBase session, string name, object value, TimeSpan expireAfter)
        {
            lock (session)
            {
                session[name] = value;
            }
            // Removal is by name alone, so if the same name is written again within the delay,
            // this timer removes the newer value.
            Task.Delay(expireAfter).ContinueWith(task =>
            {
                lock (session)
                {
                    session.Remove(name);
                }
            });
        }
    }
}
