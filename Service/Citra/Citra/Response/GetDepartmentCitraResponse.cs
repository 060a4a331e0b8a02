/*
 * Wraps one department's Citra data in a base response.
 */
using Framework.Base;
using Service.Citra.Citra.Dtos;

namespace Service.Citra.Citra.Response;

public class GetDepartmentCitraResponse : BaseResponse
{
    public DepartmentCitraDto DepartmentCitra { get; set; }
}
