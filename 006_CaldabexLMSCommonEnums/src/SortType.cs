using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// SortType 
    /// </summary>
    public enum SortType : byte
    {
        #region Title
        /// <summary>
        /// TitleAscending
        /// </summary>
        [LocalizedDescription(nameof(WebResource.TitleAscending), typeof(WebResource))]
        TitleAscending = 1,

        /// <summary>
        /// TitleDescending
        /// </summary>
        [LocalizedDescription(nameof(WebResource.TitleDescending), typeof(WebResource))]
        TitleDescending = 2,
        #endregion

        #region Price
        /// <summary>
        /// PriceAscending
        /// </summary>
        [LocalizedDescription(nameof(WebResource.PriceAscending), typeof(WebResource))]
        PriceAscending = 3,

        /// <summary>
        /// PriceDescending
        /// </summary>
        [LocalizedDescription(nameof(WebResource.PriceDescending), typeof(WebResource))]
        PriceDescending = 4,
        #endregion

        #region CreateDate
        /// <summary>
        /// CreateDateAscending
        /// </summary>
        [LocalizedDescription(nameof(WebResource.CreateDateAscending), typeof(WebResource))]
        CreateDateAscending = 5,

        /// <summary>
        /// CreateDateDescending
        /// </summary>
        [LocalizedDescription(nameof(WebResource.CreateDateDescending), typeof(WebResource))]
        CreateDateDescending = 6,
        #endregion


    }
}
