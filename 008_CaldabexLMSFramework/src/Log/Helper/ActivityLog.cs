/*
 * Turns a nullable integer into the Description attribute text of the matching ActivityLogType
 * member. It returns an empty string for null input.
 */
using Caldabex.LMS.Common.Enums;
using System;
using System.ComponentModel;

namespace Caldabex.LMS.Framework.Log.Helper
{
    public static class ActivityLog
    {
        public static string GetDescriptionActivityLog(Nullable<Int32> val)
        {
            if (!val.HasValue)
                return "";

            Type type = typeof(Caldabex.LMS.Common.Enums.ActivityLogType);

            // Enum.GetName returns null for a number that has no named member, for example a value
            // outside the enum, and that leads to the empty result.
            string name = Enum.GetName(type, val);
            if (name != null)
            {
                var field = type.GetField(name);
                if (field != null)
                {
                    var attr = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                    return attr.Description.ToString();
                }
            }
            return "";

        }
    }
}
