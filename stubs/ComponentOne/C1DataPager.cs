// Stand-in for ComponentOne's C1.Silverlight.DataGrid.Ria.C1DataPager: pages an
// IPagedCollectionView (such as PagedCollectionView). Setting PageIndex (what the user does with
// its buttons) moves the view to that page and raises PageIndexChanged.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Controls;

namespace C1.Silverlight.DataGrid.Ria
{
    public class C1DataPager : Control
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
            }
        }

        public event EventHandler<EventArgs> PageIndexChanged;

        private int PageCount
        {
            get
            {
                IPagedCollectionView v = source as IPagedCollectionView;
                if (v == null || v.PageSize <= 0) return v == null || v.TotalItemCount == 0 ? 0 : 1;
                return (v.TotalItemCount + v.PageSize - 1) / v.PageSize;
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
