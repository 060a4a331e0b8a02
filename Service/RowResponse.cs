using Framework.Base;

namespace Service;

/// <summary>The answer to adding, changing or deleting one row: the row's id.</summary>
public class RowResponse : BaseResponse
{
    public int Id { get; set; }
}
