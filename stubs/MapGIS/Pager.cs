// Stand-in for the GIS host's MapGISClientControl.Pager: pages an IPagedCollectionView (such as
// PagedCollectionView). Setting PageIndex (what the user does with its buttons) moves the view to
// that page and raises PageIndexChanged; so does setting a source that has items (the first page).
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Controls;

namespace MapGISClientControl
{
    public class Pager : Control
    {
        private IEnumerable source;

        public IEnumerable Source
        {
            get { return source; }
            set
            {
                source = value;
                IPagedCollectionView view = value as IPagedCollectionView;
                if (view != null && view.PageIndex > 0) view.MoveToFirstPage();
                // The page shown goes from none to the first, as when the user pages.
                if (view != null && view.PageIndex == 0 && PageIndexChanged != null) PageIndexChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler<EventArgs> PageIndexChanged;

        public int PageSize
        {
            get { IPagedCollectionView v = source as IPagedCollectionView; return v == null ? 0 : v.PageSize; }
        }

        public int PageCount
        {
            get
            {
                IPagedCollectionView v = source as IPagedCollectionView;
                if (v == null || v.TotalItemCount == 0) return 0;
                return v.PageSize <= 0 ? 1 : (v.TotalItemCount + v.PageSize - 1) / v.PageSize;
            }
        }

        /// <summary>The page shown (0-based; -1 without a source); setting it is the user paging.</summary>
        public int PageIndex
        {
            get { IPagedCollectionView v = source as IPagedCollectionView; return v == null ? -1 : v.PageIndex; }
            set
            {
                IPagedCollectionView v = source as IPagedCollectionView;
                if (v == null || value == v.PageIndex || value < 0 || value >= PageCount) return;
                if (v.MoveToPage(value) && PageIndexChanged != null) PageIndexChanged(this, EventArgs.Empty);
            }
        }
    }
}
