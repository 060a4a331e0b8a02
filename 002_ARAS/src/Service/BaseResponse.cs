/*
 * Base for responses, giving each an EStatusCode status property.
 */
using ARAS.Utility.Enum;

namespace ARAS.Service
{
    public class BaseResponse
    {
        public EStatusCode StatusCode { get; set; }
    }
}
