// Stand-in for Silverlight's System.Windows.Data: Binding (System.Windows.dll; one way, read by
// reflection from the DataContext or Source) and the SDK's PagedCollectionView
// (System.Windows.Data.dll) with IPagedCollectionView (System.ComponentModel in System.Windows.dll).
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;

namespace System.Windows.Data
{
    /// <summary>A property path read from a source object, one way.</summary>
    public class Binding
    {
        public Binding() { }
        public Binding(string path) : this() { Path = new PropertyPath(path); }

        public PropertyPath Path { get; set; }
        public object Source { get; set; }
        public string StringFormat { get; set; }

        /// <summary>The value the path reads from the source (Source when set); null where a step is missing.</summary>
        internal object Evaluate(object dataContext)
        {
            object v = Source ?? dataContext;
            string path = Path == null ? "" : Path.Path;
            if (!string.IsNullOrEmpty(path) && path != ".")
            {
                foreach (string step in path.Split('.'))
                {
                    if (v == null) return null;
                    PropertyInfo p = v.GetType().GetProperty(step, BindingFlags.Public | BindingFlags.Instance);
                    if (p == null) return null;
                    v = p.GetValue(v);
                }
            }
            if (v != null && !string.IsNullOrEmpty(StringFormat)) return string.Format("{0:" + StringFormat + "}", v);
            return v;
        }
    }

    /// <summary>A paged view over a collection: enumerates the current page when PageSize is above 0.</summary>
    public sealed class PagedCollectionView : IPagedCollectionView, IEnumerable, INotifyCollectionChanged
    {
        /// <summary>
        /// Unlike the SDK's PagedCollectionView, this one has no sorting, filtering, grouping,
        /// currency or editing. It only pages, and it copies the whole source again for each
        /// enumeration and each count.
        /// </summary>
        private int pageSize;
        private int pageIndex;

        public PagedCollectionView(IEnumerable source)
        {
            if (source == null) throw new ArgumentNullException("source");
            SourceCollection = source;
            INotifyCollectionChanged n = source as INotifyCollectionChanged;
            if (n != null) n.CollectionChanged += (s, e) => Refresh();
        }

        public IEnumerable SourceCollection { get; private set; }

        private List<object> All()
        {
            List<object> all = new List<object>();
            foreach (object o in SourceCollection) all.Add(o);
            return all;
        }

        private List<object> Page()
        {
            List<object> all = All();
            if (pageSize <= 0) return all;
            int start = pageIndex * pageSize;
            if (start >= all.Count) return new List<object>();
            return all.GetRange(start, Math.Min(pageSize, all.Count - start));
        }

        public int PageSize
        {
            get { return pageSize; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException("value");
                if (pageSize == value) return;
                pageSize = value;
                MoveToPage(0);
                Refresh();
            }
        }

        public int PageIndex { get { return TotalItemCount == 0 ? -1 : pageIndex; } }
        public int TotalItemCount { get { return All().Count; } }

        public bool MoveToFirstPage() { return MoveToPage(0); }

        public bool MoveToPage(int index)
        {
            if (index < 0) return false;
            if (index == pageIndex) return true;
            if (index > 0 && (pageSize <= 0 || index * pageSize >= TotalItemCount)) return false;
            pageIndex = index;
            Refresh();
            return true;
        }

        public void Refresh()
        {
            if (CollectionChanged != null) CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public IEnumerator GetEnumerator() { return Page().GetEnumerator(); }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
    }
}

namespace System.ComponentModel
{
    /// <summary>The paging a pager drives.</summary>
    public interface IPagedCollectionView
    {
        /// <summary>
        /// Silverlight's IPagedCollectionView also declares CanChangePage, IsPageChanging,
        /// ItemCount, MoveToLastPage, MoveToNextPage, MoveToPreviousPage and the PageChanging and
        /// PageChanged events, none of which this stub has.
        /// </summary>
        int PageIndex { get; }
        int PageSize { get; set; }
        int TotalItemCount { get; }
        bool MoveToFirstPage();
        bool MoveToPage(int pageIndex);
    }
}
