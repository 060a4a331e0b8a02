/*
 * Carries a command key and an untyped parameter object together.
 */
namespace Caldabex.LMS.Framework.Utility
{
    public class RabbitmqExcuteCommand
    {
        public string ExecuteCommandKey { get; set; }
        public object Params { get; set; }
    }
}
