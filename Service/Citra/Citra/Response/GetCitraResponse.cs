using Data.Bralenex.Bralenex.Dto;
using Framework.Base;

namespace Service.Citra.Citra.Response;

public class GetCitraResponse : BaseResponse
{
    /// <summary>
    /// The session and its room; null unless found.
    /// </summary>
    public BralenexWidgetItemDto Citra { get; set; }

    /// <summary>
    /// The link to the room (or a recording) on the Citra server.
    /// </summary>
    public string CitraUrl { get; set; }
}
