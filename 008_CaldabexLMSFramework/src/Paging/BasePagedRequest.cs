/*
 * Base request for paging that carries the page index and size, an optional total count, grid
 * data-source descriptors and a custom-paging flag. Unlike the client variant, it stores values as
 * given with no defaults or coercion, so PageIndex and PageSize stay 0 unless set.
 */
using Caldabex.LMS.Framework.KendoUI;
using Caldabex.LMS.Framework.KendoUI.Grid.DataSource;
using Caldabex.LMS.Framework.Messaging;

namespace Caldabex.LMS.Framework.Paging
{
    public class BasePagedRequest : BaseRequest
    {

        public BasePagedRequest(BaseRequest request) : base(request)
        {

        }
        protected BasePagedRequest(BaseRequest request, int pageIndex, int pageSize)
            : base(request)
        {
            this.PageIndex = pageIndex;
            this.PageSize = pageSize;
        }

        protected BasePagedRequest(BaseRequest request, int pageIndex, int pageSize, int count)
            : base(request)
        {
            this.PageIndex = pageIndex;
            this.PageSize = pageSize;
            this.Count = count;
        }

        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// Count is get-only, so only the four-argument constructor can give it a value; otherwise
        /// it is 0.
        /// </summary>
        public int Count { get; }
        public RenderSourceExpression RenderSourceExpression { get; set; }
        public DataSourceDescriptorRequest DataSourceRequest { get; set; }
        public bool IsCustomPaging { get; set; }
    }
}
