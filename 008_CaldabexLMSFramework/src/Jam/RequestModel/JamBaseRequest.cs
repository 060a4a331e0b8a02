/*
 * Empty common base type for Jam request models, such as UpdateScoreListRequest.
 */
namespace Caldabex.LMS.Framework.Jam.RequestModel
{
    public class JamBaseRequest
    {
    }
}
