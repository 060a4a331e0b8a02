/*
 * Keeps the user's chosen branch in a cookie whose value is a JSON DefaultBranchModel. SetBranch
 * writes the cookie to the response and also copies it into the request collection, so a later
 * CurentBranch call in the same request reads the new branch instead of the one the browser sent.
 * CurentBranch falls back to a new, empty model when there is no current request, no cookie of
 * that name, or a blank value.
 */
using Newtonsoft.Json;
using Caldabex.LMS.Framework.Model;
using System;
using System.Web;

namespace Caldabex.LMS.Framework.Helper
{
    public  class BranchHelper
    {
        public static DefaultBranchModel CurentBranch(string CurentBranchName)
        {
            if (HttpContext.Current != null)
            {
                var branch = HttpContext.Current.Request.Cookies[CurentBranchName];
                if (branch is null)
                {
                    return new DefaultBranchModel();
                }
                // Only a non-blank value is parsed. A cookie that exists but is empty falls
                // through to the empty model below.
                if (!string.IsNullOrWhiteSpace(branch.Value) )
                {
                    return JsonConvert.DeserializeObject<DefaultBranchModel>(branch.Value);
                }
            }
            return new DefaultBranchModel();
        }

        public static void SetBranch(int Id, string Title,string Code,string Symbol, string CurentBranchName)
        {

            // The incoming cookie is cleared and back-dated in the request collection, so the old
            // branch is no longer present in its original form for the rest of this request.
            HttpCookie oldBranchCookie = HttpContext.Current.Request.Cookies[CurentBranchName];
            if (oldBranchCookie != null)
            {
                oldBranchCookie.Value = null;
                oldBranchCookie.Expires = DateTime.Now.AddDays(-10);
                HttpContext.Current.Request.Cookies.Set(oldBranchCookie);
            }

            var model = new DefaultBranchModel();
            model.Id = Id;
            model.Title = Title;
            model.Code = Code;
            model.Symbol = Symbol;

            // Indexing Response.Cookies by name returns the existing response cookie or creates
            // one. It is then filled with the serialized model, kept for one year, and marked
            // SameSite Strict and HttpOnly. Secure is set only when Security.HighSecurity is true.
            var BranchCookie = HttpContext.Current.Response.Cookies[CurentBranchName];
            BranchCookie.Value = JsonConvert.SerializeObject(model);
            BranchCookie.Expires = DateTime.Now.AddYears(1);
            BranchCookie.SameSite = SameSiteMode.Strict;
            BranchCookie.HttpOnly = true;
            if (Security.HighSecurity)
            {
                BranchCookie.Secure = true;
            }
            HttpContext.Current.Response.Cookies.Add(BranchCookie);

            // Copying the new cookie into Request.Cookies lets CurentBranch see the new branch
            // before the browser sends it back on a later request.
            HttpContext.Current.Request.Cookies.Set(BranchCookie);
        }
    }


}
