/*
 * Holds the call's status code; ServerCurrentDate is not stored but reads the local clock on each
 * access.
 */
using System;
using Caldabex.LMS.Framework.Aras.Enum;
using Caldabex.LMS.Framework.Utility;

namespace Caldabex.LMS.Framework.Aras.Response
{
    public class ArasBaseResponse
    {
        public ArasStatusCode StatusCode { get; set; }

        public DateTime ServerCurrentDate { get { return DateTime.Now; } }

    }
}
