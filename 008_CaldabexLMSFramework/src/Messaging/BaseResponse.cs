/*
 * Common response base with a failure flag, a message, business rule messages and a message type.
 * The generic form adds a typed ViewModel.
 */
using Caldabex.LMS.Framework.Business;
using System.Collections.Generic;


namespace Caldabex.LMS.Framework.Messaging
{
    public class BaseResponse
    {
        public BaseResponse()
        {
        }

        public bool Failed { get; set; }
        public string Message { get; set; }
        public IEnumerable<BusinessRule> BusinessRuleMessages { get; set; }
        public MessageType MessageType { get; set; }
        /// <summary>
        /// Messages starts as an empty dictionary, so callers can add entries without a null check.
        /// </summary>
        public Dictionary<object, string> Messages { get; set; } = new Dictionary<object, string>();
    }

    public class BaseResponse<TViewModel> : BaseResponse
        where TViewModel : class
    {
        public BaseResponse()
        {
        }

        public TViewModel ViewModel { get; set; }
    }
}
