/*
 * Base request for client paging that carries a page index, a page size, a keyword and a count.
 * The property setters coerce a non-positive index to 1 and a non-positive size to 20. The
 * constructor without paging arguments starts at those same defaults.
 */
using Caldabex.LMS.Framework.Messaging;

namespace Caldabex.LMS.Framework.Paging
{
    public class BaseClientPagedRequest : BaseRequest
    {
        private int _pageIndex;
        private int _pageSize;
        public int PageIndex
        {
            get { return _pageIndex; }
            // For example, 0 or -5 becomes 1.
            protected set { _pageIndex = value > 0 ? value : 1; }
        }

        public int PageSize {
            get { return _pageSize; }
            protected set { _pageSize = value > 0 ? value : 20; }
        }

        public string Keyword { get; protected set; }
        /// <summary>
        /// No constructor here sets Count, so it stays 0 unless a derived class assigns it.
        /// </summary>
        public int Count { get; protected set; }

        protected BaseClientPagedRequest(BaseRequest baseRequest) : base(baseRequest)
        {
            _pageIndex = 1;
            _pageSize = 20;
          
        }

        protected BaseClientPagedRequest(BaseRequest baseRequest, int pageIndex, int pageSize) : base(baseRequest)
        {
            // These constructors go through the setters so the coercion applies, whereas the first
            // constructor writes the fields directly.
            this.PageSize = pageSize;
            this.PageIndex = pageIndex;
        }

        protected BaseClientPagedRequest(BaseRequest baseRequest, int pageIndex, int pageSize, string keyword) : base(baseRequest)
        {
            this.PageSize = pageSize;
            this.PageIndex = pageIndex;
            // The keyword is stored as given, including null.
            Keyword = keyword;

        }
    }

}
