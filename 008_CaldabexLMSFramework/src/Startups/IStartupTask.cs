/*
 * Contract for a task run at startup, with an integer Order.
 */
namespace Caldabex.LMS.Framework.Startups
{
    public interface IStartupTask
    {
        void Run();

        int Order { get; }
    }
}
