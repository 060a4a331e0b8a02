using Framework.Base;
using Service.Citra.Citra.Dtos;

namespace Service.Citra.Citra.Response;

/// <summary>
/// Recordings of rooms, as CitraController gathers them from the Citra server.
/// </summary>
public class GetCitraRecordedResponse : BaseResponse
{
    public List<CitraRecordedDto> CitraRecorded { get; set; }
    public string SessionTitle { get; set; }
}
