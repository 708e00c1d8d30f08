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
    public enum BindingMode { OneWay = 1, OneTime = 2, TwoWay = 3 }

    /// <summary>A property path read from a source object, one way.</summary>
    public class Binding
    {
        public Binding() { Mode = BindingMode.OneWay; }
        public Binding(string path) : this() { Path = new PropertyPath(path); }

        public PropertyPath Path { get; set; }
        public BindingMode Mode { get; set; }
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
    public sealed class PagedCollectionView : IPagedCollectionView, IEnumerable, INotifyCollectionChanged, INotifyPropertyChanged
    {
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
                OnPropertyChanged("PageSize");
                MoveToPage(0);
                Refresh();
            }
        }

        public int PageIndex { get { return TotalItemCount == 0 ? -1 : pageIndex; } }
        public bool CanChangePage { get { return pageSize > 0; } }
        public bool IsPageChanging { get; private set; }
        public int ItemCount { get { return TotalItemCount; } }
        public int TotalItemCount { get { return All().Count; } }
        public int Count { get { return Page().Count; } }
        public bool IsEmpty { get { return Count == 0; } }

        public object GetItemAt(int index) { return Page()[index]; }
        public bool Contains(object item) { return Page().Contains(item); }
        public int IndexOf(object item) { return Page().IndexOf(item); }

        public bool MoveToFirstPage() { return MoveToPage(0); }
        public bool MoveToPreviousPage() { return MoveToPage(pageIndex - 1); }
        public bool MoveToNextPage() { return MoveToPage(pageIndex + 1); }
        public bool MoveToLastPage() { return MoveToPage(pageSize <= 0 ? 0 : Math.Max(0, (TotalItemCount - 1) / pageSize)); }

        public bool MoveToPage(int index)
        {
            if (index < 0) return false;
            if (index == pageIndex) return true;
            if (index > 0 && (pageSize <= 0 || index * pageSize >= TotalItemCount)) return false;
            PageChangingEventArgs e = new PageChangingEventArgs(index);
            IsPageChanging = true;
            if (PageChanging != null) PageChanging(this, e);
            if (e.Cancel) { IsPageChanging = false; return false; }
            pageIndex = index;
            IsPageChanging = false;
            OnPropertyChanged("PageIndex");
            Refresh();
            if (PageChanged != null) PageChanged(this, EventArgs.Empty);
            return true;
        }

        public void Refresh()
        {
            if (CollectionChanged != null) CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public IEnumerator GetEnumerator() { return Page().GetEnumerator(); }

        public event EventHandler<PageChangingEventArgs> PageChanging;
        public event EventHandler<EventArgs> PageChanged;
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}

namespace System.ComponentModel
{
    public sealed class PageChangingEventArgs : CancelEventArgs
    {
        public PageChangingEventArgs(int newPageIndex) { NewPageIndex = newPageIndex; }
        public int NewPageIndex { get; private set; }
    }

    /// <summary>The paging a pager drives.</summary>
    public interface IPagedCollectionView
    {
        bool CanChangePage { get; }
        bool IsPageChanging { get; }
        int ItemCount { get; }
        int PageIndex { get; }
        int PageSize { get; set; }
        int TotalItemCount { get; }
        bool MoveToFirstPage();
        bool MoveToLastPage();
        bool MoveToNextPage();
        bool MoveToPreviousPage();
        bool MoveToPage(int pageIndex);
        event EventHandler<EventArgs> PageChanged;
        event EventHandler<PageChangingEventArgs> PageChanging;
    }
}
