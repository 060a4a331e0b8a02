/*
 * Reads per-request flags and grid page sizes from HttpContext.Current.Session, plus a
 * development-mode flag from app settings. Each property calls its underscore method on every
 * access, and every failure, including having no HttpContext or session, is swallowed and replaced
 * by a default.
 */
using System;
using System.Web;
using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Framework.Helper;

namespace Caldabex.LMS.Framework.Utility
{
    public class SessionHelper
    {
        /// <summary>
        /// سشن دسترسی کامل برای توسعه دهنده
        /// </summary>
        public static Boolean IsFullAccess { get { return _IsFullAccess(); } }
        /// <summary>
        /// Development mode short-circuits to true before the session is read. Otherwise only the
        /// key's presence counts, so any stored value, even false, grants full access.
        /// </summary>
        public static Boolean _IsFullAccess()
        {
            bool Result = false;
            try
            {
                if (DevelopmentMode == true)
                {
                    return true;
                }

                Result = (HttpContext.Current.Session["FullAccess"] != null);
            }
            catch (Exception)
            {
            }
            return Result;
        }

        /// <summary>
        /// غیر فعال کردن از عملیات مربوط به ثبت لاگ
        /// </summary>
        public static Boolean IsDisableLog { get { return _IsDisableLog(); } }
        public static Boolean _IsDisableLog()
        {
            bool Result = false;
            try
            {
                // As with FullAccess, any non-null value under DisableLog turns the flag on, and a
                // missing session gives false.
                Result = (HttpContext.Current.Session["DisableLog"] != null);
            }
            catch (Exception)
            {
            }
            return Result;
        }


        /// <summary>
        /// ذخیره تعداد نمایش اطلاعات گرید
        /// </summary>
        /// <param name="PageSize"></param>
        /// <param name="GridName"></param>
        public static void SetKendoGridSaveChangePageSize(int PageSize, string GridName)
        {
            try
            {
                // Grid names are lowercased, so "Users" and "users" share the key "Grid-users". A
                // null GridName throws and is silently ignored.
                var Name = $"Grid-{GridName.ToLower()}";

                HttpContext.Current.Session[Name] = PageSize;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// دریافت تعداد نمایش اطلاعات گرید 
        /// </summary>
        /// <param name="GridName"></param>
        /// <returns></returns>
        public static int GetKendoGridSaveChangePageSize(string GridName)
        {

            // Falls back to 10 rows when nothing is stored, the value does not convert, or there
            // is no session.
            var PageSize = 10;
            try
            {
                var Name = $"Grid-{GridName.ToLower()}";

                var value = HttpContext.Current.Session[Name];

                if (value != null)
                {
                    PageSize = Convert.ToInt32(value);
                }
            }
            catch (Exception)
            {

            }

            return PageSize;
        }



        /// <summary>
        /// برای ایجاد امکان توسعه بدون نیاز به کارتابل و بازگشت‌به‌عقب
        /// </summary>
        public static Boolean DevelopmentMode { get { return _DevelopmentMode(); } }
        public static Boolean _DevelopmentMode()
        {
            try
            {
                // The setting must be a boolean string such as "true" or "False". Anything else
                // throws and is read as false.
                return Convert.ToBoolean(AppSettingHelper.GetSetting("DevelopmentMode"));
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
