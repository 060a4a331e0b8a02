/*
 * Callback producing the HTML markup for the link of one page item.
 */
using System.Web;

namespace Caldabex.LMS.Framework.Paging
{
    public delegate IHtmlString GeneratePageLink(PageArgument item);
}
