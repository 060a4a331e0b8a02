/*
 * Classifies a term by comparing its dates with local time. A start tomorrow gives BeginStartTerm,
 * a start yesterday with an end tomorrow gives RuningTerm, and an end yesterday gives EndTerm. A
 * past start with no end date matches no case and returns null.
 */
using System;
using System.Web;
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Common.Helper;
using Caldabex.LMS.Common.ViewModels;

namespace Caldabex.LMS.Framework.Utility
{
    public class TermHelper
    {
        public static TermStatus? GetTermStatus(DateTime? StartDate, DateTime? EndDate)
        {
            var Now = DateTime.Now;

            //درخواست
            if (StartDate > Now && StartDate != null)
            {
                return TermStatus.BeginStartTerm;
            }

            //'در حال اجرا
            if (StartDate <= Now && EndDate >= Now && StartDate != null && EndDate != null)
            {
                return TermStatus.RuningTerm;
            }


            //پایان یافته
            if (EndDate < Now && EndDate != null)
            {
                return TermStatus.EndTerm;
            }

            return null;
        }
    }
}
