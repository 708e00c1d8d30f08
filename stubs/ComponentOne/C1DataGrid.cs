// Stand-in for ComponentOne's C1.Silverlight.DataGrid: C1DataGrid, its columns (text, check box,
// template and auto-generated ones), rows, cells, cell presenters, selection and event args. The
// grid builds one row per item of ItemsSource (again whenever the source says it changed, e.g. a
// PagedCollectionView changing page) and for each column a cell presenter holding the cell's
// content: a TextBlock or CheckBox bound to the item, or the built CellTemplate, whose events go to
// the page. Each presenter's DataContext is its row's item. LoadedRowPresenter and
// LoadedCellPresenter are raised when a row's presenters are loaded (shown). Rows are removed from
// the source by RemoveRow/RemoveRows unless DeletingRows cancels. No rendering, no virtualisation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace C1.Silverlight.DataGrid
{
    public enum DataGridSelectionMode { SingleRow = 0 }

    /// <summary>A row height or column width in pixels; "Auto" (NaN) when not given.</summary>
    public struct DataGridLength
    {
        private readonly double value;
        private readonly bool set;

        public DataGridLength(double value) { this.value = value; set = true; }

        public double Value { get { return set ? value : double.NaN; } }

        /// <summary>For XAML: a number of pixels or "Auto".</summary>
        public static DataGridLength Parse(string s)
        {
            s = s.Trim();
            // Only "Auto" and plain pixel counts are read here. A star width such as "*", which
            // ComponentOne's grid accepts, makes double.Parse throw in this stub.
            if (string.Equals(s, "Auto", StringComparison.OrdinalIgnoreCase)) return new DataGridLength();
            return new DataGridLength(double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture));
        }
    }

    public abstract class DataGridColumn : DependencyObject
    {
        public object Header { get; set; }
        public DataGridLength Width { get; set; }
        public Visibility Visibility { get; set; }

        internal bool Generated;

        /// <summary>The content of this column's cell for the item (bindings are read from the presenter's DataContext).</summary>
        internal abstract FrameworkElement CreateCellContent(object item);
    }

    public abstract class DataGridBoundColumn : DataGridColumn
    {
        public Binding Binding { get; set; }
    }

    public class DataGridTextColumn : DataGridBoundColumn
    {
        internal override FrameworkElement CreateCellContent(object item)
        {
            TextBlock t = new TextBlock();
            if (Binding != null) t.SetBinding(TextBlock.TextProperty, Binding);
            return t;
        }
    }

    public class DataGridCheckBoxColumn : DataGridBoundColumn
    {
        internal override FrameworkElement CreateCellContent(object item)
        {
            CheckBox c = new CheckBox();
            if (Binding != null) c.SetBinding(ToggleButton.IsCheckedProperty, Binding);
            return c;
        }
    }

    public class DataGridTemplateColumn : DataGridColumn
    {
        public DataTemplate CellTemplate { get; set; }

        internal override FrameworkElement CreateCellContent(object item)
        {
            return CellTemplate == null ? null : CellTemplate.LoadContent() as FrameworkElement;
        }
    }

    /// <summary>An auto-generated column over one key of dictionary items.</summary>
    internal sealed class DataGridKeyColumn : DataGridColumn
    {
        internal string Key;

        internal override FrameworkElement CreateCellContent(object item)
        {
            IDictionary d = item as IDictionary;
            object v = d != null && d.Contains(Key) ? d[Key] : null;
            return new TextBlock { Text = v == null ? "" : Convert.ToString(v, CultureInfo.CurrentCulture) };
        }
    }

    public sealed class DataGridColumnCollection : ObservableCollection<DataGridColumn> { }

    public class DataGridRow
    {
        internal readonly Dictionary<DataGridColumn, DataGridCellPresenter> Presenters = new Dictionary<DataGridColumn, DataGridCellPresenter>();

        internal DataGridRow(C1DataGrid grid, object item, int index)
        {
            DataGrid = grid;
            DataItem = item;
            Index = index;
        }

        internal C1DataGrid DataGrid { get; private set; }
        public object DataItem { get; private set; }
        public int Index { get; private set; }
        public Style CellStyle { get; set; }

        /// <summary>The presenter of this row's cell in the column; null for a column not in the grid.</summary>
        public DataGridCellPresenter GetCellPresenter(DataGridColumn column)
        {
            DataGridCellPresenter p;
            return column != null && Presenters.TryGetValue(column, out p) ? p : null;
        }
    }

    public class DataGridCell
    {
        internal DataGridCell(DataGridRow row, DataGridColumn column) { Row = row; Column = column; }
        public DataGridRow Row { get; private set; }
        internal DataGridColumn Column { get; private set; }
    }

    /// <summary>Holds a cell's content; its DataContext is the row's item.</summary>
    public class DataGridCellPresenter : FrameworkElement
    {
        private FrameworkElement content;

        internal DataGridCellPresenter(DataGridCell cell) { Cell = cell; }

        public DataGridCell Cell { get; private set; }

        public FrameworkElement CellContent
        {
            get { return content; }
            internal set { DetachChild(content); content = null; AttachChild(value); content = value; }
        }
    }

    /// <summary>The element of one row: its cell presenters are its children.</summary>
    internal sealed class DataGridRowPresenter : FrameworkElement
    {
        internal readonly DataGridRow Row;

        internal DataGridRowPresenter(DataGridRow row) { Row = row; }

        internal void Add(DataGridCellPresenter p) { AttachChild(p); }
    }

    public sealed class DataGridRowCollection : IEnumerable<DataGridRow>
    {
        internal readonly List<DataGridRow> Items = new List<DataGridRow>();
        public int Count { get { return Items.Count; } }
        public DataGridRow this[int index] { get { return Items[index]; } }
        public IEnumerator<DataGridRow> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class DataGridRowEventArgs : EventArgs
    {
        public DataGridRowEventArgs(DataGridRow row) { Row = row; }
        public DataGridRow Row { get; private set; }
    }

    public class DataGridEditingRowEventArgs : DataGridRowEventArgs
    {
        public DataGridEditingRowEventArgs(DataGridRow row) : base(row) { }
    }

    public class DataGridCellEventArgs : EventArgs
    {
        public DataGridCellEventArgs(DataGridCell cell) { Cell = cell; }
        public DataGridCell Cell { get; private set; }
    }

    public class DataGridBeganEditEventArgs : DataGridCellEventArgs
    {
        public DataGridBeganEditEventArgs(DataGridCell cell) : base(cell) { }
    }

    public class DataGridSelectionChangedEventArgs : EventArgs { }

    public class DataGridDeletingRowsEventArgs : EventArgs
    {
        public DataGridDeletingRowsEventArgs(DataGridRow[] rows) { DeletedRows = rows; }
        public DataGridRow[] DeletedRows { get; private set; }
        public bool Cancel { get; set; }
    }

    public class C1DataGrid : Control
    {
        private IEnumerable itemsSource;
        private readonly List<DataGridRowPresenter> presenters = new List<DataGridRowPresenter>();
        private int selectedIndex = -1;
        private bool generating;

        public C1DataGrid()
        {
            AutoGenerateColumns = true;
            CanUserAddRows = true;
            CanUserEditRows = true;
            Columns = new DataGridColumnCollection();
            Columns.CollectionChanged += (s, e) => BuildRows();
            Rows = new DataGridRowCollection();
        }

        public bool AutoGenerateColumns { get; set; }
        public bool IsReadOnly { get; set; }
        public bool CanUserAddRows { get; set; }
        public bool CanUserEditRows { get; set; }
        public DataGridSelectionMode SelectionMode { get; set; }
        public DataGridLength RowHeight { get; set; }
        public DataGridColumnCollection Columns { get; private set; }
        public DataGridRowCollection Rows { get; private set; }

        public event EventHandler<DataGridRowEventArgs> LoadedRowPresenter;
        public event EventHandler<DataGridCellEventArgs> LoadedCellPresenter;
        public event EventHandler<DataGridSelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<DataGridDeletingRowsEventArgs> DeletingRows;
#pragma warning disable 67 // raised by the user's edits, which the grid stand-in has no act for
        public event EventHandler<DataGridBeganEditEventArgs> BeganEdit;
        public event EventHandler<DataGridEditingRowEventArgs> BeginningRowEdit;
        public event EventHandler<DataGridEditingRowEventArgs> CancelingRowEdit;
        public event EventHandler<DataGridEditingRowEventArgs> CommittingRowEdit;
        public event EventHandler<DataGridRowEventArgs> CommittedRowEdit;
#pragma warning restore 67

        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                INotifyCollectionChanged old = itemsSource as INotifyCollectionChanged;
                if (old != null) old.CollectionChanged -= SourceChanged;
                itemsSource = value;
                INotifyCollectionChanged n = value as INotifyCollectionChanged;
                if (n != null) n.CollectionChanged += SourceChanged;
                GenerateColumns();
                BuildRows();
            }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Rows.Count) throw new ArgumentOutOfRangeException("value");
                Select(value);
            }
        }

        public object SelectedItem
        {
            get { return selectedIndex < 0 ? null : Rows[selectedIndex].DataItem; }
            set { Select(Rows.Items.FindIndex(r => Equals(r.DataItem, value))); }
        }

        /// <summary>The cell whose content holds the element (the element or one of its parents is a cell presenter of this grid).</summary>
        public DataGridCell GetCellFromFrameworkElement(FrameworkElement element)
        {
            for (FrameworkElement e = element; e != null; e = e.Parent as FrameworkElement)
            {
                DataGridCellPresenter p = e as DataGridCellPresenter;
                if (p != null && p.Cell.Row.DataGrid == this) return p.Cell;
            }
            return null;
        }

        /// <summary>Builds the rows again from the items (their values read anew).</summary>
        public void Refresh()
        {
            BuildRows();
        }

        public void RemoveRow(int index)
        {
            RemoveRows(new[] { Rows[index] });
        }

        /// <summary>Raises DeletingRows; unless it is cancelled, removes the rows' items from the source and rebuilds.</summary>
        public void RemoveRows(DataGridRow[] rows)
        {
            DataGridDeletingRowsEventArgs e = new DataGridDeletingRowsEventArgs(rows);
            if (DeletingRows != null) DeletingRows(this, e);
            if (e.Cancel) return;
            PagedCollectionView view = itemsSource as PagedCollectionView;
            IList list = (view != null ? view.SourceCollection : itemsSource) as IList;
            if (list == null || list.IsFixedSize || list.IsReadOnly) return;
            foreach (DataGridRow r in rows) list.Remove(r.DataItem);
            if (view != null) view.Refresh();
            else if (!(itemsSource is INotifyCollectionChanged)) BuildRows();
        }

        private void SourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            BuildRows();
        }

        private void Select(int index)
        {
            if (index == selectedIndex) return;
            selectedIndex = index;
            if (SelectionChanged != null) SelectionChanged(this, new DataGridSelectionChangedEventArgs());
        }

        private void GenerateColumns()
        {
            generating = true;
            try { AddGeneratedColumns(); }
            finally { generating = false; }
        }

        private void AddGeneratedColumns()
        {
            for (int i = Columns.Count - 1; i >= 0; i--)
                if (Columns[i].Generated) Columns.RemoveAt(i);
            if (!AutoGenerateColumns || itemsSource == null) return;
            object first = null;
            foreach (object o in itemsSource) { first = o; break; }
            if (first == null) return;
            IDictionary d = first as IDictionary;
            if (d != null)
            {
                foreach (object key in d.Keys)
                    Columns.Add(new DataGridKeyColumn { Key = Convert.ToString(key), Header = Convert.ToString(key), Generated = true });
                return;
            }
            foreach (PropertyInfo p in first.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0 || !Shown(p.PropertyType)) continue;
                DisplayAttribute display = p.GetCustomAttribute<DisplayAttribute>();
                if (display != null && display.GetAutoGenerateField() == false) continue;
                DataGridBoundColumn c = p.PropertyType == typeof(bool) || p.PropertyType == typeof(bool?)
                    ? (DataGridBoundColumn)new DataGridCheckBoxColumn() : new DataGridTextColumn();
                c.Binding = new Binding(p.Name);
                c.Header = display != null && display.GetName() != null ? display.GetName() : p.Name;
                c.Generated = true;
                Columns.Add(c);
            }
        }

        /// <summary>A value a text or check box column can show.</summary>
        private static bool Shown(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(TimeSpan) || t == typeof(Guid);
        }

        private void BuildRows()
        {
            if (Rows == null || generating) return;
            object selected = SelectedItem;
            foreach (DataGridRowPresenter rp in presenters) DetachChild(rp);
            presenters.Clear();
            Rows.Items.Clear();
            if (itemsSource != null)
            {
                int index = 0;
                foreach (object item in itemsSource)
                {
                    DataGridRow row = new DataGridRow(this, item, index++);
                    DataGridRowPresenter rp = new DataGridRowPresenter(row) { DataContext = item };
                    // Every row is attached here, so this fires once for each item whenever the
                    // presenter loads. The real grid virtualises rows and raises it only for rows
                    // brought into view, again as they are reused.
                    rp.Loaded += (s, e) => { if (LoadedRowPresenter != null) LoadedRowPresenter(this, new DataGridRowEventArgs(row)); };
                    foreach (DataGridColumn column in Columns)
                    {
                        DataGridCell cell = new DataGridCell(row, column);
                        DataGridCellPresenter cp = new DataGridCellPresenter(cell);
                        cp.CellContent = column.CreateCellContent(item);
                        cp.Loaded += (s, e) => { if (LoadedCellPresenter != null) LoadedCellPresenter(this, new DataGridCellEventArgs(cell)); };
                        row.Presenters[column] = cp;
                        rp.Add(cp);
                    }
                    Rows.Items.Add(row);
                    presenters.Add(rp);
                }
            }
            foreach (DataGridRowPresenter rp in presenters) AttachChild(rp);
            int i = selected == null ? -1 : Rows.Items.FindIndex(r => Equals(r.DataItem, selected));
            if (i != selectedIndex) { selectedIndex = i; if (SelectionChanged != null) SelectionChanged(this, new DataGridSelectionChangedEventArgs()); }
        }
    }
}
