/*
 * Carries the department's Skyroom server, null when the lesson's departments have none.
 */
using Framework.Base;
using Service.SkyRoom.SkyRoom.Dtos;

namespace Service.SkyRoom.SkyRoom.Response;

public class GetDepartmentSkyroomResponse : BaseResponse
{
    public DepartmentSkyroomDto DepartmentSkyroom { get; set; }
}
