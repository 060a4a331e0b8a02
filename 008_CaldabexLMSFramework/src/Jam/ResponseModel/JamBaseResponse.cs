/*
 * Common response shape for Jam calls: a Result object holding a success flag and a message.
 */
namespace Caldabex.LMS.Framework.Jam.ResponseModel
{
    public class JamBaseResponse
    {
        public ResultJamApi Result { get; set; } 
    }

    public class ResultJamApi
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
