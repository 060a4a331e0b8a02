/*
 * Builds the queue connection model from the QueueHostName, QueuePort, QueueUserName and
 * QueuePassword application settings. Each value is copied as AppSettingHelper returns it, with no
 * checks and no defaults.
 */
using System.Web;
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Common.Helper;
using Caldabex.LMS.Common.ViewModels;
using Caldabex.LMS.Framework.Helper;
using Caldabex.LMS.Framework.Queuing;

namespace Caldabex.LMS.Framework.Utility
{
    public class QueuingHelper
    {
        public static RabitMQConnectionViewModel GetRabitMQConnectionModel()
        {
            var model = new RabitMQConnectionViewModel();

            model.HostName = AppSettingHelper.GetSetting("QueueHostName");
            model.Port = AppSettingHelper.GetSetting("QueuePort");
            model.UserName = AppSettingHelper.GetSetting("QueueUserName");
            model.Password = AppSettingHelper.GetSetting("QueuePassword");

            return model;
        }

    }
}
