/*
 * An abstract base that gives each data transfer object an Id of type TId.
 */
namespace Caldabex.LMS.Framework.Model
{
    public abstract class BaseDto<TId>
    {
        public TId Id { get; set; }
    }
}
