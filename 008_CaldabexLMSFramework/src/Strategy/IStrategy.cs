/*
 * Contract for a strategy that reports through IsMatched whether it applies.
 */
namespace Caldabex.LMS.Framework.Strategy
{
    public interface IStrategy
    {
        bool IsMatched();
    }
}
