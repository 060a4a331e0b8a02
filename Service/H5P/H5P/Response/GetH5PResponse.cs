/*
 * H5P answer: the message, plus the item only on success.
 */
using Data.H5P.H5P.Dto;
using Framework.Base;

namespace Service.H5P.H5P.Response;

public class GetH5PResponse : BaseResponse
{
    public H5PDto H5P { get; set; }
}
