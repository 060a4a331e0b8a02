/*
 * A generic response that carries a list of items beside the base response's message.
 */
using Framework.Base;

namespace Service;

public class ListResponse<T> : BaseResponse
{
    public List<T> Items { get; set; }
}
