/*
 * Renders HTML fragments and does small text conversions for MVC Razor views: CDN file links
 * (optionally encrypted per client address), favicon and social meta tags, relative-time captions,
 * radio lists, breadcrumbs, a pagination bar and a date-picker field. Most members are HtmlHelper
 * extensions that build markup as strings, and many wrap it in MvcHtmlString so Razor writes it
 * without encoding; user-supplied pieces are encoded where they are inserted. FavoriteIconLink
 * reuses GetFile to build its href, and Paging passes each page number through
 * ConvertToPersianNumber. BuildBreadcrumbNavigation stores its output in MemoryCacheProvider under
 * the request URL. GetFile in protected mode, BuildBreadcrumbNavigation and IsLocalUrl read
 * HttpContext.Current, so they need a live request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Caldabex.LMS.Common.Resource.Web;
using Caldabex.LMS.Framework.Model;
using Caldabex.LMS.Framework.Paging;
using Caldabex.LMS.Framework.Security;
using System.Linq.Expressions;
using System.Web.Mvc.Html;
using Caldabex.LMS.Framework.Caching;

namespace Caldabex.LMS.Framework.Utility
{
    public static class CaldabexHtmlHelper
    {
        /// <summary>
        /// Builds the download URL for a branch file as url +
        /// "/Branch-{branchId}/{ext}/{name}.{ext}". The file name is taken from contentName with
        /// its own extension dropped, so the extension argument decides the suffix. Any empty
        /// argument yields an empty string rather than a partial link.
        /// </summary>
        public static MvcHtmlString GetFile(this HtmlHelper htmlHelper, string url, string branchId, string extension, string contentName)
        {
            if (string.IsNullOrEmpty(url)
                || string.IsNullOrEmpty(branchId)
                || string.IsNullOrEmpty(extension)
                || string.IsNullOrEmpty(contentName))
            {
                return MvcHtmlString.Empty;
            }
            // Callers may pass ".pdf" or "pdf"; both become "pdf", so the folder and suffix never
            // carry a dot.
            extension = extension.Replace(".", "");
            if (AppSettingHelper.GetSetting("HasProtectionForCdnFile") == "false")
            {
                string outputUrl = string.Format("/Branch-" + branchId) + "/" + string.Format(extension) + "/" + Path.GetFileNameWithoutExtension(contentName) + string.Format("." + extension);
                return MvcHtmlString.Create(url + outputUrl);
            }

            string finalUrl = string.Format("/Branch-" + branchId) + "/" + string.Format(extension) + "/" + Path.GetFileNameWithoutExtension(contentName) + string.Format("." + extension);
            // The client's address is part of the encryption key, so the encrypted path differs
            // per requesting address.
            var ipAddress = HttpContext.Current.Request.UserHostAddress;
            const string fileKey = ("FILE-KEY-PLACEHOLDER");
            string outPath = string.Empty;
            // Encryption is repeated until the output has no "//" and does not start with "/", so
            // that appending it to url gives a single path segment with no doubled slashes.
            do
            {
                outPath = Cryptography.Encrypt(finalUrl, ipAddress + fileKey);
            }
            while (outPath.Contains("//") || outPath.StartsWith("/"));
            return MvcHtmlString.Create(url + outPath);
        }

        /// <summary>
        /// Emits two icon link tags, one at 32x32 and one shortcut icon at 128x128, both pointing
        /// at the same CDN URL. A blank path falls back to a fixed image under /content/images.
        /// </summary>
        public static MvcHtmlString FavoriteIconLink(this HtmlHelper htmlHelper, string favIcoPath, string cdnDownloadUrl, int branchId)
        {
            string toReturn = string.Empty;
            if (!string.IsNullOrWhiteSpace(favIcoPath))
            {
                // Path.GetExtension keeps the leading dot. GetFile strips it, and the htmlHelper
                // argument is not used there, so null is passed.
                var extension = Path.GetExtension(favIcoPath);
                // The URL is attribute-encoded because it is placed inside href="..." in a raw
                // string.
                var url = HttpUtility.HtmlAttributeEncode(GetFile(null, cdnDownloadUrl, branchId.ToString(), extension, favIcoPath).ToString());
                toReturn = string.Format("<link rel=\"icon\" type=\"image/png\" href=\"{0}\" sizes=\"32x32\">", url);
                toReturn += string.Format("<link rel=\"shortcut icon\" href=\"{0}\" sizes=\"128x128\" />", url);
            }
            else
            {
                toReturn = "<link rel=\"icon\" type=\"image/png\" href=\"/content/images/viannafavicon.png\" sizes=\"32x32\">" +
                        "<link rel=\"shortcut icon\" href=\"/content/images/viannafavicon.png\" />";
            }
            return MvcHtmlString.Create(toReturn);
        }

        /// <summary>
        /// Always emits the content-type, robots and twitter:card tags. Open Graph and Twitter tags
        /// are added only when the title is not blank; url, description and image each add their
        /// own pair only when present.
        /// </summary>
        public static MvcHtmlString SEOLinks(this HtmlHelper htmlHelper, string title, string url, string description, string imageUrl)
        {
            string toReturn = string.Empty;
            int maxLenght = 150;
            toReturn += "<meta http-equiv=\"Content-Type\" content=\"text/html;charset=utf-8\" />";
            toReturn += "<meta name=\"robots\" content=\"index,follow\" />";
            toReturn += "<meta name=\"twitter:card\" content=\"summary\" />";
            // Any exception inside is swallowed, so the caller still gets the three fixed tags and
            // whatever pairs were appended before the failure.
            try
            {
                if (!string.IsNullOrWhiteSpace(title))
                {
                    // Quotes are removed and the text is cut to 150 characters before attribute
                    // encoding. The encoded result can therefore exceed 150 characters when it
                    // contains characters such as '&'.
                    title = title.Replace("\"", "");
                    if (title.Length > maxLenght)
                        title = title.Substring(0, maxLenght);
                    title = HttpUtility.HtmlAttributeEncode(title);
                    toReturn += string.Format("<meta property=\"og:title\" content=\"{0}\" />", title);
                    toReturn += string.Format("<meta property=\"twitter:title\" content=\"{0}\" />", title);
                    toReturn += "<meta property=\"og:type\" content=\"website\" />";
                    if (!string.IsNullOrEmpty(url))
                    {
                        url = HttpUtility.HtmlAttributeEncode(url);
                        toReturn += string.Format("<meta property=\"og:url\" content=\"{0}\" />", url);
                        toReturn += string.Format("<meta property=\"twitter:url\" content=\"{0}\" />", url);
                    }
                    if (!string.IsNullOrEmpty(description))
                    {
                        description = description.Replace("\"", "");
                        if (description.Length > maxLenght)
                            description = description.Substring(0, maxLenght);
                        description = HttpUtility.HtmlAttributeEncode(description);
                        toReturn += string.Format("<meta property=\"og:description\" content=\"{0}\" />", description);
                        toReturn += string.Format("<meta property=\"twitter:description\" content=\"{0}\" />", description);
                    }
                    if (!string.IsNullOrEmpty(imageUrl))
                    {
                        imageUrl = HttpUtility.HtmlAttributeEncode(imageUrl);
                        toReturn += string.Format("<meta property=\"og:image\" content=\"{0}\" />", imageUrl);
                        toReturn += string.Format("<meta property=\"twitter:image\" content=\"{0}\" />", imageUrl);
                    }
                }
            }
            catch (Exception)
            {
            }

            return MvcHtmlString.Create(toReturn);
        }

        /// <summary>
        /// Strips the ASCII digits 0–9 only; for example "a1b22c" gives "abc". A null parameter
        /// throws.
        /// </summary>
        public static string RemoveNumbers(string parameter)
        {
            return parameter.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "")
                .Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "");
        }

        /// <summary>
        /// Chooses one caption from the TimeSpan's component fields (Days, Hours, Minutes,
        /// Seconds), not its totals. The largest non-zero unit wins, and a zero span gives "...".
        /// For a date in the future, every component is negative, so the "Ahead" branches are
        /// reached.
        /// </summary>
        public static MvcHtmlString GetTimeDifference(this HtmlHelper htmlHelper, DateTime objDateTime)
        {
            var span = DateTime.Now.Subtract(objDateTime);
            var totalDays = span.Days;
            var totalHours = span.Hours;
            var totalMinutes = span.Minutes;
            var totalSeconds = span.Seconds;

            // Years and months are approximated with 365- and 30-day units and integer division.
            // Example: 400 days gives 1 year; 40 days gives 1 month; exactly 365 days is not over
            // 365, so it shows 12 months; 31 days still shows as 31 days.
            var totalYears = totalDays / 365;
            var totalMonths = totalDays / 30;

            string toReturn = "...";
            if (totalDays > 365)
            {
                toReturn = string.Format(WebResource.YearsAgo, totalYears);
            }
            else if (totalDays > 31)
            {
                toReturn = string.Format(WebResource.MonthsAgo, totalMonths);
            }
            else if (totalDays > 0)
            {
                toReturn = string.Format(WebResource.DaysAgo, totalDays);
            }
            else if (totalHours > 0)
            {
                toReturn = string.Format(WebResource.HoursAgo, totalHours);
            }
            else if (totalMinutes > 0)
            {
                toReturn = string.Format(WebResource.MinutesAgo, totalMinutes);
            }
            else if (totalSeconds > 0)
            {
                toReturn = string.Format(WebResource.SecondsAgo, totalSeconds);
            }
            else if (totalDays < -365)
            {
                toReturn = string.Format(WebResource.YearsAhead, Math.Abs(totalYears));
            }
            else if (totalDays < -31)
            {
                toReturn = string.Format(WebResource.MonthsAhead, Math.Abs(totalMonths));
            }
            else if (totalDays < 0)
            {
                toReturn = string.Format(WebResource.DaysAhead, Math.Abs(totalDays));
            }
            else if (totalHours < 0)
            {
                toReturn = string.Format(WebResource.HoursAhead, Math.Abs(totalHours));
            }
            else if (totalMinutes < 0)
            {
                toReturn = string.Format(WebResource.MinutesAhead, Math.Abs(totalMinutes));
            }
            else if (totalSeconds < 0)
            {
                toReturn = string.Format(WebResource.SecondsAhead, Math.Abs(totalSeconds));
            }

            return MvcHtmlString.Create(toReturn);
        }

        /// <summary>
        /// Returns url + "/Branch-{id}/{ext}/{name}" with no extension on the name. Backslashes
        /// become slashes and "~/" is removed, so a virtual path is turned into a URL path. An
        /// empty branch, extension or content name yields an empty string.
        /// </summary>
        public static MvcHtmlString GetScormFile(this HtmlHelper htmlHelper, string url, string branchId, string extension, string contentName)
        {
            if (string.IsNullOrEmpty(branchId) || string.IsNullOrEmpty(extension) || string.IsNullOrEmpty(contentName))
            {
                return MvcHtmlString.Empty;
            }
            var cdnUrl = string.Format(url + "/Branch-" + branchId);
            extension = extension.Replace(".", "");
            if (!url.StartsWith("http://") || !url.StartsWith("https://"))
            {
                url = string.Format("http://" + url);
            }
            return MvcHtmlString.Create(cdnUrl.Replace('\\', '/').Replace("~/", string.Empty) + "/" + string.Format(extension) + "/" + Path.GetFileNameWithoutExtension(contentName));
        }

        /// <summary>
        /// Inserts the size into the file name of a resized image. Example: "/img/a.png" with 100
        /// and 50 gives "/img/a-100x50.png"; the directory separators from Path.GetDirectoryName
        /// are turned back into slashes.
        /// </summary>
        public static MvcHtmlString GetFile(this HtmlHelper htmlHelper, string imageUrl, int width, int height)
        {
            if (string.IsNullOrEmpty(imageUrl))
            {
                return MvcHtmlString.Empty;
            }

            return MvcHtmlString.Create(string.Format("{0}/{1}-{2}x{3}{4}", Path.GetDirectoryName(imageUrl).Replace('\\', '/'), Path.GetFileNameWithoutExtension(imageUrl), width, height, Path.GetExtension(imageUrl)));
        }
        /// <summary>
        /// items must be a List&lt;KeyValuePair&lt;int,string&gt;&gt;; any other type throws
        /// InvalidCastException at the cast. Each pair becomes a radio input named after the
        /// encoded expression, with the integer key as its value and the HTML-encoded text after
        /// it.
        /// </summary>
        public static MvcHtmlString CreateRadioButtonList(this string expression, object items)
        {
            List<KeyValuePair<int, string>> myItems = (List<KeyValuePair<int, string>>)items;
            var encodedExpression = HttpUtility.HtmlAttributeEncode(expression);
            var str = "<div id=\"  " + encodedExpression + "\" > ";

            foreach (KeyValuePair<int, string> pair in myItems)
            {
                str = str + "<span> <input type=\"radio\" name=\"" + encodedExpression + "\" value=\"" + pair.Key.ToString() + "\" />" + HttpUtility.HtmlEncode(pair.Value) + "\"></span>";
            }
            str += " </div>";

            return MvcHtmlString.Create(str);
        }

        /// <summary>
        /// Formats with the "C0" currency pattern of the current culture.
        /// </summary>
        public static string ConvertToCurrencyFormat(this string currency)
        {
            return string.Format("{0:C0}", currency);
        }

        /// <summary>
        /// Replaces each Persian digit with the ASCII digit of the same index in the array, for
        /// example "۱۲" becomes "12".
        /// </summary>
        public static string _ConvertToEnglishNumber(string input)
        {
            string[] persian = new string[10] { "۰", "۱", "۲", "۳", "۴", "۵", "۶", "۷", "۸", "۹" };
            for (int j = 0; j < persian.Length; j++)
                input = input.Replace(persian[j], j.ToString());
            return input;
        }

        /// <summary>
        /// The dictionary maps Persian digits to ASCII digits, and Aggregate applies each
        /// replacement in turn to the running string. The result is the same as
        /// _ConvertToEnglishNumber.
        /// </summary>
        public static string ConvertToPersianNumber(this string input)
        {
            var replaceDictionary = new Dictionary<string, string>()
            {
                {"۰", "0"},
                {"۱", "1"},
                {"۲", "2"},
                {"۳", "3"},
                {"۴", "4"},
                {"۵", "5"},
                {"۶", "6"},
                {"۷", "7"},
                {"۸", "8"},
                {"۹", "9"},
            };
            return replaceDictionary.Aggregate(input, (current, item) => current.Replace(item.Key, item.Value));
        }

        /// <summary>
        /// Formats the integer with ToString and passes the text through the string overload.
        /// Paging uses this for every page label.
        /// </summary>
        public static string ConvertToPersianNumber(this int input)
        {
            var number = input.ToString();
            return number.ConvertToPersianNumber();
        }

        public static string EncodeHtml(string value)
        {
            return System.Web.HttpUtility.HtmlEncode(value);
        }

        public static string DecodeHtml(string value)
        {
            return System.Web.HttpUtility.HtmlDecode(value);
        }

        public static string EncodeUrl(string value)
        {
            return System.Web.HttpUtility.UrlEncode(value);
        }

        public static string DecodeUrl(string value)
        {
            return System.Web.HttpUtility.UrlDecode(value);
        }

        /// <summary>
        /// Wraps the text as MvcHtmlString without any encoding, so Razor writes it exactly as
        /// given.
        /// </summary>
        public static MvcHtmlString IsHtmlSafe(this string content)
        {
            return MvcHtmlString.Create(content);
        }


        /// <summary>
        /// "N0" adds the culture's group separators and drops the decimals with rounding, for
        /// example 1234567.8 gives "1,234,568" in en-US.
        /// </summary>
        public static string ShowCurrencyFormat(this HtmlHelper helper, decimal value)
        {
            return string.Format("{0:N0}", value);
        }
        public static string ShowCurrencyFormat(this HtmlHelper helper, string value)
        {
            // Convert.ToDecimal parses with the current culture. A null string gives 0 and
            // non-numeric text throws FormatException.
            decimal convertedValue = Convert.ToDecimal(value);
            return string.Format("{0:N0}", convertedValue);
        }

        /// <summary>
        /// Writes one label and radio button per name of the enum type behind the expression. The
        /// value of each radio is the enum member name, so model binding maps the checked one back
        /// to the enum.
        /// </summary>
        public static MvcHtmlString RadioButtonForEnum<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper, Expression<Func<TModel, TProperty>> expression)
        {

            ModelMetadata metadata = ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData);

            string[] names = Enum.GetNames(metadata.ModelType);

            StringBuilder stringBuilder = new StringBuilder();

            foreach (string name in names)
            {
                // The id joins the template prefix, property name and member name, so that each
                // label's "for" points at its own radio even when the same enum is rendered more
                // than once in nested templates.
                var id = htmlHelper.ViewData.TemplateInfo.HtmlFieldPrefix + "_" + metadata.PropertyName + "_" + name;
                var radioEl = htmlHelper.RadioButtonFor(expression, name, new { id = id }).ToHtmlString();
                stringBuilder.AppendFormat(@"<label for=""{0}"">{1}</label> {2}", id, HttpUtility.HtmlEncode(name), radioEl);
            }

            return MvcHtmlString.Create(stringBuilder.ToString());

        }

        /// <summary>
        /// Builds a breadcrumb list that starts with a Home link, then adds either a link for the
        /// current action or the supplied models ordered by Order. Pages of the Home and Account
        /// controllers get an empty string; the controller name check is case-sensitive.
        /// </summary>
        public static string BuildBreadcrumbNavigation(this HtmlHelper helper, List<BreadCrumbModel> breadcrumbModels)
        {
            // The lower-cased absolute URL becomes the cache key for the markup built below.
            string cachedKey = HttpContext.Current.Request.Url.AbsoluteUri.ToLower().ToString();
            if (helper.ViewContext.RouteData.Values["controller"].ToString() == "Home" || helper.ViewContext.RouteData.Values["controller"].ToString() == "Account")
            {
                return string.Empty;
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<div id=\"top_bar\">");
                sb.Append("<ul id=\"breadcrumbs\">");
                sb.Append("<li>");
                sb.Append(helper.ActionLink(WebResource.Home, "Index", "Home", null, new { @class = "uk-text-truncate" }).ToHtmlString()).Append("</li>");

                if (helper.ViewContext.RouteData.Values["action"].ToString() != "index" && helper.ViewContext.RouteData.Values["controller"].ToString() != "home")
                {
                    sb.Append("<li>");
                    if (breadcrumbModels == null)
                    {
                        sb.Append("<li>");
                        // With no models, the link text is the titleized action name looked up in
                        // WebResource; if the lookup returns no entry, the titleized name itself
                        // is used.
                        sb.Append(helper.ActionLink(WebResource.ResourceManager.GetString(helper.ViewContext.RouteData.Values["action"].ToString().Titleize()) ?? helper.ViewContext.RouteData.Values["action"].ToString().Titleize(), helper.ViewContext.RouteData.Values["action"].ToString(), helper.ViewContext.RouteData.Values["controller"].ToString(), null, new { @class = "uk-text-truncate" }));
                        sb.Append("</li>");
                    }
                    else
                    {
                        foreach (var item in breadcrumbModels.OrderBy(d => d.Order).ToList())
                        {
                            sb.Append("<li>");
                            // Three link forms: no parameters at all; several name/value pairs,
                            // taken only when both lists have more than one entry; otherwise the
                            // single ParameterText/ParameterValue pair.
                            if (item.ParameterText == null && item.ParameterValue == null && item.ParameterTexts == null && item.ParameterValues == null)
                                sb.Append(helper.ActionLink(item.LinkText, item.ActionName, item.ControllerName, null, new { @class = "uk-text-truncate" }));
                            else if (item.ParameterTexts != null && item.ParameterTexts.Count > 1 &&
                                     item.ParameterValues != null && item.ParameterValues.Count > 1)
                            {
                                RouteValueDictionary routeValues = new RouteValueDictionary(new Dictionary<string, object>());
                                // Pairs names and values by index, so ParameterValues must hold at
                                // least as many entries as ParameterTexts.
                                for (int i = 0; i < item.ParameterTexts.Count; i++)
                                {
                                    routeValues.Add(item.ParameterTexts[i], item.ParameterValues[i]);
                                }
                                var htmlAttributes = new Dictionary<string, object> { { "class", "uk-text-truncate" } };

                                sb.Append(helper.ActionLink(item.LinkText, item.ActionName, item.ControllerName, routeValues, htmlAttributes));
                            }
                            else
                            {
                                Dictionary<string, object> routeValues = new Dictionary<string, object> { { item.ParameterText, item.ParameterValue } };
                                var htmlAttributes = new Dictionary<string, object> { { "class", "uk-text-truncate" } };
                                sb.Append(helper.ActionLink(item.LinkText, item.ActionName, item.ControllerName, new RouteValueDictionary(routeValues), htmlAttributes));
                            }

                            sb.Append("</li>");
                        }
                    }
                    sb.Append("</li>");
                }

                sb.Append("</li>");
                sb.Append("</ul></div>");
                if (cachedKey != null)
                {
                    // The finished markup is stored for two minutes under the URL key.
                    MemoryCacheProvider.Add(cachedKey, sb.ToString(), DateTime.Now.AddMinutes(2));
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Renders a Bootstrap pagination bar. It always shows previous/next arrows, page 1 and the
        /// last page, with up to PageCount minus two pages near the current one, split before and
        /// after it, and "..." where pages are skipped. A null item or a single page yields an
        /// empty string. The item's PageCount is lowered to TotalPages in place, so the caller's
        /// object changes.
        /// </summary>
        public static IHtmlString Paging(this HtmlHelper helper, PageParameter item, GeneratePageLink linkAction)
        {
            var stringBuilder = new StringBuilder();
            if (item == null || item.TotalPages <= 1)
            {
                return MvcHtmlString.Create(stringBuilder.ToString());
            }

            if (item.PageCount > item.TotalPages)
            {
                item.PageCount = item.TotalPages;
            }

            // One PageArgument is reused for every link; Title and PageIndex are overwritten
            // before each call to linkAction.
            var generateItem = new PageArgument
            {
                CurrentPage = item.CurrentPage,
                PageCount = item.PageCount,
                TotalPages = item.TotalPages
            };

            // counter counts the page links emitted other than the current and last page; the
            // loops below stop once it reaches PageCount - 2.
            int counter = 0;
            // The caption shows the current and total page numbers in Persian digits.
            stringBuilder.Append("<div class='pagination-box'>\r\n                                <div class='row'>\r\n                                <div class='col-md-3 col-md-push-9 pad15T pad15B'>\r\n                                صفحه " + item.CurrentPage.ConvertToPersianNumber() + " از " + item.TotalPages.ConvertToPersianNumber() + "\r\n                                </div>\r\n\r\n                              <div class='col-md-9 col-md-pull-3 text-left'>\r\n                                <ul class='pagination'>");
            if (item.CurrentPage == 1)
            {
                stringBuilder.Append("<li class='disabled'><a href='javascript:void(0)' aria-label='Previous'><i class='fa fa-chevron-left'></i></a></li>");
            }
            else
            {
                generateItem.Title = "<i class='fa fa-chevron-left'></i>";
                stringBuilder.Append("<li>");
                generateItem.PageIndex = item.CurrentPage - 1;
                // The output is HTML-decoded because Title here holds icon markup rather than
                // text.
                stringBuilder.Append(WebUtility.HtmlDecode(linkAction(generateItem).ToHtmlString()));
                stringBuilder.Append("</li>");
            }

            if (item.CurrentPage == 1)
            {
                stringBuilder.Append("<li class='active'><a href='javascript:void(0)'>۱" + " </a></li>");
            }
            else
            {
                generateItem.Title = "۱";
                stringBuilder.Append("<li>");
                generateItem.PageIndex = 1;
                stringBuilder.Append(linkAction(generateItem).ToHtmlString());
                stringBuilder.Append("</li>");
                counter++;
            }

            var beginList = new List<string>();
            var endList = new List<string>();


            var up = item.CurrentPage - 1;
            // Fills up to about half the window with pages below the current one, walking down
            // from CurrentPage - 1 and stopping before page 1. Example: with PageCount 5, counter
            // 1 after the page-1 link, the limit is 3 - 1 = 2, so one lower page is added.
            while (up > 1 && counter < (item.PageCount - 2) - ((item.PageCount - 2) / 2))
            {
                var currentPageExpression = string.Empty;
                generateItem.Title = up.ConvertToPersianNumber();
                generateItem.PageIndex = up;
                currentPageExpression += "<li>";
                currentPageExpression += linkAction(generateItem).ToHtmlString();
                currentPageExpression += "</li>";
                beginList.Add(currentPageExpression);
                counter++;
                up--;
            }

            var down = item.CurrentPage + 1;
            // Fills the rest of the window with pages above the current one. When they run past
            // the last page, it keeps taking lower pages from up instead and marks them as
            // belonging to the list before the current page.
            while (counter < item.PageCount - 2)
            {
                var currentPageExpression = string.Empty;
                var downCounter = down;
                var isInTop = false;
                if (item.TotalPages - downCounter - 1 < 0)
                {
                    downCounter = up--;
                    isInTop = true;
                }

                if (downCounter > 1)
                {
                    generateItem.Title = downCounter.ConvertToPersianNumber();
                    generateItem.PageIndex = downCounter;
                    currentPageExpression += "<li>";
                    currentPageExpression += linkAction(generateItem).ToHtmlString();
                    currentPageExpression += "</li>";
                    if (isInTop)
                    {
                        beginList.Add(currentPageExpression);
                    }
                    else
                    {
                        endList.Add(currentPageExpression);
                    }
                }

                counter++;
                down++;
            }

            // On the last page, the current page has no slot of its own in the window, so one more
            // lower page is added.
            if (item.CurrentPage == item.TotalPages)
            {
                var lastCounter = up--;
                if (lastCounter > 1)
                {
                    var currentPageExpression = string.Empty;
                    generateItem.Title = lastCounter.ConvertToPersianNumber();
                    generateItem.PageIndex = lastCounter;
                    currentPageExpression += "<li>";
                    currentPageExpression += linkAction(generateItem).ToHtmlString();
                    currentPageExpression += "</li>";
                    beginList.Add(currentPageExpression);
                }
            }

            // up now points at the highest page that was not shown below the window; anything
            // above page 1 there means a gap. Example: total 10, PageCount 5, current 5 gives
            // prev, 1, …, 4, 5, 6, …, 10, next.
            if (up > 1)
            {
                stringBuilder.Append("<li class='disabled'><a href='javascript:void(0)'>...</a></li>");
            }

            // beginList was filled from the current page downward, so it is written in reverse to
            // put pages in ascending order.
            for (var i = beginList.Count - 1; i >= 0; i--)
            {
                stringBuilder.Append(beginList[i]);
            }

            if (item.CurrentPage > 1 && item.CurrentPage < item.TotalPages)
            {
                stringBuilder.Append("<li class='active'><a href='javascript:void(0)'>" + item.CurrentPage.ConvertToPersianNumber() + "</a></li>");
            }

            foreach (var page in endList)
            {
                stringBuilder.Append(page);
            }

            // down is one past the highest page in the window; a gap remains only when it is still
            // below the last page. Example: current 10 of 10 gives prev, 1, …, 7, 8, 9, 10 with no
            // trailing "...".
            stringBuilder.Append(down >= item.TotalPages ? "" : "<li class='disabled'><a href='javascript:void(0)'>...</a></li>");
            if (item.CurrentPage == item.TotalPages)
            {
                stringBuilder.Append("<li class='active'><a href='javascript:void(0)'>" + item.TotalPages.ConvertToPersianNumber() + "</a></li>");
            }
            else
            {
                generateItem.Title = item.TotalPages.ConvertToPersianNumber();
                stringBuilder.Append("<li>");
                generateItem.PageIndex = item.TotalPages;
                stringBuilder.Append(linkAction(generateItem).ToHtmlString());
                stringBuilder.Append("</li>");
            }

            if (item.CurrentPage == item.TotalPages)
            {
                stringBuilder.Append("<li class='disabled'><a href='javascript:void(0)' aria-label='Next'><i class='fa fa-chevron-right'></i></a></li>");
            }
            else
            {
                stringBuilder.Append("<li>");
                generateItem.Title = "<i class=\"fa fa-chevron-right\"></i>";
                generateItem.PageIndex = item.CurrentPage + 1;
                stringBuilder.Append(WebUtility.HtmlDecode(linkAction(generateItem).ToHtmlString()));
                stringBuilder.Append("</li>");
            }

            counter++;
            stringBuilder.Append("</ul>");
            stringBuilder.Append("</div>");
            stringBuilder.Append("</div>");
            stringBuilder.Append("</div>");
            return MvcHtmlString.Create(stringBuilder.ToString());
        }

        /// <summary>
        /// Returns the short date, the Hour resource word and the short time. It returns an empty
        /// string when the value's default string form equals "0001-01-01T00:00:00".
        /// </summary>
        public static string ToShortDateString(this HtmlHelper helpers, DateTime dateTime)
        {

            if (!(dateTime.ToString() == "0001-01-01T00:00:00"))
                return dateTime.ToShortDateString() + " " + WebResource.Hour + " " + dateTime.ToShortTimeString();
            else
                return "";
        }

        /// <summary>
        /// Describes how long ago dateTime was, in days, hours and minutes. Each part is included
        /// only when positive, so a future time or one under a minute ago leaves only the fixed
        /// suffix.
        /// </summary>
        public static string ToUpCommingByMinute(this HtmlHelper helpers, DateTime dateTime)
        {
            if (dateTime.ToString() == "0001-01-01T00:00:00")
                return string.Empty;

            TimeSpan timeSpan = DateTime.Now - dateTime;

            string strDays = timeSpan.Days > 0 ? $"{timeSpan.Days} {WebResource.Day} {WebResource.And}" : string.Empty;
            string strHours = timeSpan.Hours > 0 ? $"{timeSpan.Hours} {WebResource.Hour} {WebResource.And}" : string.Empty;
            string strMinutes = timeSpan.Minutes > 0 ? $"{timeSpan.Minutes} {WebResource.Minutes} {WebResource.And}" : string.Empty;

            return $"{strDays} {strHours} {strMinutes} قبل";
        }

        /// <summary>
        /// Renders a text input with a date-picker button, the PresentStartDate text as label and
        /// placeholder, and a validation message span for the same field.
        /// </summary>
        public static MvcHtmlString DatePickerFor<TModel, TProperty>(this HtmlHelper<TModel> htmlHelper,
            Expression<Func<TModel, TProperty>> expression)
        {
            var sb = new StringBuilder();

            var placeHolder = WebResource.PresentStartDate;
            var box = string.Empty;
            // The field name and id come from the expression and the template prefix, so the
            // input binds and posts like the built-in helpers.
            var fieldName = htmlHelper.ViewData.TemplateInfo.GetFullHtmlFieldName(ExpressionHelper.GetExpressionText(expression));
            // CreateSanitizedId turns the field name into a valid id, for example
            // "Filter.StartDate" into "Filter_StartDate"; the picker attributes target that id.
            var fieldId = TagBuilder.CreateSanitizedId(fieldName);
            // data-valmsg-for carries the full field name, so unobtrusive validation writes this
            // field's errors into the span.
            var erorr = string.Format("<span id='Validation' class='field-validation-valid uk-text-danger' data-valmsg-for='{0}' data-valmsg-replace='true'></span>", fieldName);

            if (CultureHelper.IsRighToLeft())
            {
                box = string.Format("<input type='text' class='form-control' id='{0}' name='{3}' placeholder='{1}' data-mddatetimepicker='true' data-trigger='click' data-targetselector='#{2}' data-groupid='group1' data-fromdate='true' data-enabletimepicker='false' data-placement='left' data-englishnumber='true'/>", fieldId, placeHolder, fieldId, fieldName);
            }
            else
            {
                box = string.Format("<input type='text' class='form-control' id='{0}' name='{3}' placeholder='{1}' data-mddatetimepicker='true' data-trigger='click' data-targetselector='#{2}' data-groupid='group1' data-fromdate='true' data-enabletimepicker='false' data-placement='left' data-englishnumber='true' />", fieldId, placeHolder, fieldId, fieldName);
            }

            sb.AppendFormat
              (@"<div class='uk-grid' data-uk-grid-margin>
                                   <div class='uk-width-medium-1-4'>
                                        <label>{0}</label>
                                        <div class='form-group'>
                                            <div class='input-group'>
                                                {1}
                                                <div class='input-group-addon' data-mddatetimepicker='true' data-trigger='click' data-targetselector='#{3}' data-groupid='group1' data-fromdate='true' data-enabletimepicker='false' data-placement='left' data-englishnumber='true'>
                                                    <i class='material-icons'>&#xE878;</i>
                                                </div>
                                            </div>
                                        </div>
                                        {2}
                                   </div>
                              </div>"
                  , placeHolder, box, erorr, fieldId);

            return MvcHtmlString.Create(sb.ToString());
        }

        /// <summary>
        /// An absolute URL counts as local when its host matches the current request's host,
        /// ignoring case; scheme and port are not compared. Any other URL must not start with http:
        /// or https: and must be a well-formed relative URI, for example "/courses/1". An empty URL
        /// is never local.
        /// </summary>
        public static bool IsLocalUrl(this HtmlHelper htmlHelper, string url)
        {
            var request = HttpContext.Current.Request;
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            Uri absoluteUri;
            if (Uri.TryCreate(url, UriKind.Absolute, out absoluteUri))
            {
                return String.Equals(request.Url.Host, absoluteUri.Host, StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                bool isLocal = !url.StartsWith("http:", StringComparison.OrdinalIgnoreCase)
                    && !url.StartsWith("https:", StringComparison.OrdinalIgnoreCase)
                    && Uri.IsWellFormedUriString(url, UriKind.Relative);
                return isLocal;
            }

        }
    }
}
