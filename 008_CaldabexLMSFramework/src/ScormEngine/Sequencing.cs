/*
 * Holds only a LimitConditions value and has no behavior of its own.
 */
namespace Caldabex.LMS.Framework.ScormEngine
{
    public class Sequencing
    {
        public LimitConditions LimitConditions { get; set; }

    }
}
