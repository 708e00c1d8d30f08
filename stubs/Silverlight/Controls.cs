// Stand-in for Silverlight's System.Windows.Controls and System.Windows.Controls.Primitives
// (System.Windows.dll) and the SDK controls of System.Windows.Controls.dll (ChildWindow, TreeView,
// TreeViewItem, HeaderedItemsControl, DatePicker): property bags with the parent bookkeeping, the
// events their setters raise, and the user acts (UserClick, the file dialogs' ChooseNext).
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public enum Orientation { Vertical = 0, Horizontal = 1 }
    /// <summary>
    /// Hidden (2) is missing from this stub; Silverlight's ScrollBarVisibility also has Hidden.
    /// </summary>
    public enum ScrollBarVisibility { Disabled = 0, Auto = 1, Visible = 3 }

    /// <summary>A list that tells its owner of each item added or removed.</summary>
    public abstract class PresentationFrameworkCollection<T> : IList<T>, IList
    {
        private readonly List<T> items = new List<T>();
        internal Action<T> Added;
        internal Action<T> Removed;

        public T this[int index]
        {
            get { return items[index]; }
            set { RemoveAt(index); Insert(index, value); }
        }
        public int Count { get { return items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public void Add(T item) { Insert(items.Count, item); }
        public void Insert(int index, T item)
        {
            if (item == null) throw new ArgumentNullException("value");
            items.Insert(index, item);
            if (Added != null)
            {
                try { Added(item); }
                catch { items.Remove(item); throw; }
            }
        }
        public bool Remove(T item)
        {
            if (!items.Remove(item)) return false;
            if (Removed != null) Removed(item);
            return true;
        }
        public void RemoveAt(int index) { Remove(items[index]); }
        public void Clear()
        {
            T[] old = items.ToArray();
            items.Clear();
            if (Removed != null) foreach (T t in old) Removed(t);
        }
        public bool Contains(T item) { return items.Contains(item); }
        public int IndexOf(T item) { return items.IndexOf(item); }
        public void CopyTo(T[] array, int index) { items.CopyTo(array, index); }
        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        object IList.this[int index] { get { return this[index]; } set { this[index] = (T)value; } }
        bool IList.IsFixedSize { get { return false; } }
        int IList.Add(object value) { Add((T)value); return items.Count - 1; }
        bool IList.Contains(object value) { return value is T && Contains((T)value); }
        int IList.IndexOf(object value) { return value is T ? IndexOf((T)value) : -1; }
        void IList.Insert(int index, object value) { Insert(index, (T)value); }
        void IList.Remove(object value) { if (value is T) Remove((T)value); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return items; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
    }

    public sealed class UIElementCollection : PresentationFrameworkCollection<UIElement> { }
    public sealed class ItemCollection : PresentationFrameworkCollection<object> { }
    public sealed class RowDefinitionCollection : PresentationFrameworkCollection<RowDefinition> { }
    public sealed class ColumnDefinitionCollection : PresentationFrameworkCollection<ColumnDefinition> { }

    public sealed class RowDefinition : DependencyObject
    {
        public RowDefinition() { Height = new GridLength(1, GridUnitType.Star); }
        public GridLength Height { get; set; }
    }

    public sealed class ColumnDefinition : DependencyObject
    {
        public ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star); }
        public GridLength Width { get; set; }
    }

    [ContentProperty("Children")]
    public abstract class Panel : FrameworkElement
    {
        protected Panel()
        {
            Children = new UIElementCollection();
            Children.Added = AttachChild;
            Children.Removed = DetachChild;
        }
        public UIElementCollection Children { get; private set; }
        public Brush Background { get; set; }
    }

    public class Grid : Panel
    {
        private static readonly DependencyProperty RowProperty = DependencyProperty.Attached("Row", typeof(Grid), typeof(int), 0);
        private static readonly DependencyProperty ColumnProperty = DependencyProperty.Attached("Column", typeof(Grid), typeof(int), 0);
        private static readonly DependencyProperty RowSpanProperty = DependencyProperty.Attached("RowSpan", typeof(Grid), typeof(int), 1);
        private static readonly DependencyProperty ColumnSpanProperty = DependencyProperty.Attached("ColumnSpan", typeof(Grid), typeof(int), 1);

        public Grid()
        {
            RowDefinitions = new RowDefinitionCollection();
            ColumnDefinitions = new ColumnDefinitionCollection();
        }
        public RowDefinitionCollection RowDefinitions { get; private set; }
        public ColumnDefinitionCollection ColumnDefinitions { get; private set; }

        public static void SetRow(FrameworkElement element, int value) { element.SetValue(RowProperty, value); }
        public static void SetColumn(FrameworkElement element, int value) { element.SetValue(ColumnProperty, value); }
        public static void SetRowSpan(FrameworkElement element, int value) { element.SetValue(RowSpanProperty, value); }
        public static void SetColumnSpan(FrameworkElement element, int value) { element.SetValue(ColumnSpanProperty, value); }
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = DependencyProperty.Attached("Left", typeof(Canvas), typeof(double), 0.0);
        public static readonly DependencyProperty TopProperty = DependencyProperty.Attached("Top", typeof(Canvas), typeof(double), 0.0);

        public static double GetLeft(UIElement element) { return (double)element.GetValue(LeftProperty); }
        public static void SetLeft(UIElement element, double length) { element.SetValue(LeftProperty, length); }
        public static double GetTop(UIElement element) { return (double)element.GetValue(TopProperty); }
        public static void SetTop(UIElement element, double length) { element.SetValue(TopProperty, length); }
    }

    [ContentProperty("Child")]
    public class Border : FrameworkElement
    {
        private UIElement child;
        public UIElement Child
        {
            get { return child; }
            set
            {
                if (child == value) return;
                DetachChild(child);
                child = null;
                AttachChild(value);
                child = value;
            }
        }
        public Brush Background { get; set; }
        public Brush BorderBrush { get; set; }
        public Thickness BorderThickness { get; set; }
        public CornerRadius CornerRadius { get; set; }
    }

    public class Control : FrameworkElement
    {
        private bool isEnabled = true;

        public Control()
        {
            FontSize = 11;
            Foreground = new SolidColorBrush(Colors.Black);
            FontWeight = FontWeights.Normal;
        }

        public bool IsEnabled
        {
            get { return isEnabled; }
            // The setter only stores the flag. It raises no IsEnabledChanged and ignores the
            // parent's state, unlike Silverlight, where a control inside a disabled parent reads
            // as disabled and a change raises IsEnabledChanged.
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
            }
        }

        public Brush Background { get; set; }
        public Brush Foreground { get; set; }
        public double FontSize { get; set; }
        public FontWeight FontWeight { get; set; }
        public VerticalAlignment VerticalContentAlignment { get; set; }

        /// <summary>True when the control can take focus (enabled and visible).</summary>
        public bool Focus() { return IsEnabled && Visibility == Visibility.Visible; }
    }

    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        private object content;

        public object Content
        {
            get { return content; }
            set
            {
                if (content == value) return;
                object old = content;
                DetachChild(old as UIElement);
                content = null;
                AttachChild(value as UIElement);
                content = value;
                OnContentChanged(old, value);
            }
        }

        protected virtual void OnContentChanged(object oldContent, object newContent) { }
    }

    [ContentProperty("Content")]
    /// <summary>
    /// Shows an element as its content. As in Silverlight, where the presenter takes new content into
    /// the tree in its next layout pass, content given while the presenter is shown is its child at
    /// once but gets Loaded only when the dispatcher next runs (after the handler that set it).
    /// </summary>
    public class ContentPresenter : FrameworkElement
    {
        private object content;
        public object Content
        {
            get { return content; }
            set
            {
                if (content == value) return;
                DetachChild(content as UIElement);
                content = null;
                UIElement child = value as UIElement;
                if (child != null && IsLoaded && child.parent == null)
                {
                    child.parent = this;
                    children.Add(child);
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(() =>
                    {
                        if (child.parent == this && IsLoaded && !child.IsLoaded) child.RaiseLoaded();
                    });
                }
                else AttachChild(child);
                content = value;
            }
        }
    }

    [ContentProperty("Content")]
    public class UserControl : Control
    {
        private UIElement content;
        public UIElement Content
        {
            get { return content; }
            set
            {
                if (content == value) return;
                DetachChild(content);
                content = null;
                AttachChild(value);
                content = value;
            }
        }
    }

    public class ScrollViewer : ContentControl
    {
        public ScrollViewer()
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
        }
        public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }
    }

    [ContentProperty("Items")]
    public class ItemsControl : Control
    {
        private IEnumerable itemsSource;

        public ItemsControl()
        {
            Items = new ItemCollection();
            Items.Added = item => { AttachChild(item as UIElement); OnItemsChanged(); };
            Items.Removed = item => { DetachChild(item as UIElement); OnItemsChanged(); };
        }

        public ItemCollection Items { get; private set; }

        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                OnItemsChanged();
            }
        }

        /// <summary>The items shown: ItemsSource's when set, else Items.</summary>
        internal IList ShownItems
        {
            get
            {
                if (itemsSource == null) return Items;
                IList l = itemsSource as IList;
                if (l != null) return l;
                List<object> copy = new List<object>();
                foreach (object o in itemsSource) copy.Add(o);
                return copy;
            }
        }

        internal virtual void OnItemsChanged() { }
    }

    public class HeaderedItemsControl : ItemsControl
    {
        private object header;
        public object Header
        {
            get { return header; }
            set
            {
                if (header == value) return;
                DetachChild(header as UIElement);
                header = null;
                AttachChild(value as UIElement);
                header = value;
            }
        }
    }

    /// <summary>A content control with a header kept as a child (the C1 window, tab item and drop-down have one).</summary>
    public class HeaderedContentControl : ContentControl
    {
        private object header;
        public object Header
        {
            get { return header; }
            set
            {
                if (header == value) return;
                DetachChild(header as UIElement);
                header = null;
                AttachChild(value as UIElement);
                header = value;
            }
        }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }
        public IList AddedItems { get; private set; }
        public IList RemovedItems { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>
    /// Selection here is single only, with no SelectionMode or SelectedItems. Silverlight's ListBox
    /// can select several items.
    /// </summary>
    public class ListBox : Selector { }

    public class ListBoxItem : ContentControl
    {
        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected == value) return;
                isSelected = value;
                Selector owner = Parent as Selector;
                if (owner == null) return;
                if (value) owner.SelectedItem = this;
                else if (owner.SelectedItem == this) owner.SelectedIndex = -1;
            }
        }
        internal void SetSelectedQuietly(bool value) { isSelected = value; }
    }

    public class ComboBox : Selector { }

    public class ComboBoxItem : ListBoxItem { }

    public class Button : ButtonBase { }

    /// <summary>
    /// This stub has no NavigateUri, so a click only raises Click. Silverlight's HyperlinkButton
    /// also navigates to its NavigateUri.
    /// </summary>
    public class HyperlinkButton : ButtonBase { }

    public class CheckBox : ToggleButton { }

    public class RadioButton : ToggleButton
    {
        public string GroupName { get; set; }

        protected override void OnToggle()
        {
            IsChecked = true;
        }

        internal override void OnCheckedChanged(bool? value)
        {
            if (value != true) return;
            // Unchecks the other buttons of the group: same GroupName in the same tree, or with no
            // group name, the buttons of the same parent.
            IEnumerable<UIElement> peers;
            if (string.IsNullOrEmpty(GroupName))
                peers = parent == null ? new UIElement[0] : parent.children.ToArray();
            else
            {
                UIElement top = this;
                while (top.parent != null) top = top.parent;
                List<UIElement> all = new List<UIElement>();
                Collect(top, all);
                peers = all;
            }
            foreach (UIElement e in peers)
            {
                RadioButton r = e as RadioButton;
                if (r != null && r != this && r.GroupName == GroupName && r.IsChecked == true) r.IsChecked = false;
            }
        }

        private static void Collect(UIElement e, List<UIElement> all)
        {
            all.Add(e);
            foreach (UIElement c in e.children) Collect(c, all);
        }
    }

    [ContentProperty("Text")]
    public class TextBlock : FrameworkElement
    {
        public static readonly DependencyProperty TextProperty = new DependencyProperty("Text", typeof(TextBlock), typeof(string), "",
            o => ((TextBlock)o).Text, (o, v) => ((TextBlock)o).Text = v == null ? "" : v.ToString());

        private string text = "";

        public TextBlock()
        {
            FontSize = 11;
            Foreground = new SolidColorBrush(Colors.Black);
            FontWeight = FontWeights.Normal;
        }
        public string Text { get { return text; } set { text = value ?? ""; } }
        public double FontSize { get; set; }
        public FontWeight FontWeight { get; set; }
        public Brush Foreground { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public TextWrapping TextWrapping { get; set; }
    }

    public class TextChangedEventArgs : RoutedEventArgs { }
    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    public class TextBox : Control
    {
        private string text = "";

        public TextBox()
        {
            TextWrapping = TextWrapping.NoWrap;
        }

        /// <summary>Setting a different text raises TextChanged.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                value = value ?? "";
                if (text == value) return;
                text = value;
                if (TextChanged != null) TextChanged(this, new TextChangedEventArgs { OriginalSource = this });
            }
        }
        public event TextChangedEventHandler TextChanged;
        public bool AcceptsReturn { get; set; }
        public bool IsReadOnly { get; set; }
        public TextWrapping TextWrapping { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }
    }

    public sealed class PasswordBox : Control
    {
        private string password = "";
        public string Password
        {
            get { return password; }
            // Setting the password raises no PasswordChanged, unlike Silverlight's PasswordBox,
            // which raises that event when the password changes.
            set
            {
                value = value ?? "";
                password = value;
            }
        }
    }

    public sealed class Image : FrameworkElement
    {
        public Image() { Stretch = Stretch.Uniform; }
        public ImageSource Source { get; set; }
        public Stretch Stretch { get; set; }
    }

    /// <summary>Holds the tooltip of an element (a string or any object; it is shown through ToString).</summary>
    public static class ToolTipService
    {
        public static readonly DependencyProperty ToolTipProperty = DependencyProperty.Attached("ToolTip", typeof(ToolTipService), typeof(object), null);
        public static object GetToolTip(DependencyObject element) { return element.GetValue(ToolTipProperty); }
        public static void SetToolTip(DependencyObject element, object value) { element.SetValue(ToolTipProperty, value); }
    }

    /// <summary>The file the user picks: given beforehand through ChooseNext; with none given the user cancels.</summary>
    public sealed class OpenFileDialog
    {
        private static readonly Queue<string[]> choices = new Queue<string[]>();

        /// <summary>The user will pick these files (none: cancel) in the next open-file dialog.</summary>
        public static void ChooseNext(params string[] paths)
        {
            lock (choices) choices.Enqueue(paths ?? new string[0]);
        }

        public string Filter { get; set; }
        public bool Multiselect { get; set; }
        public FileInfo File { get; private set; }
        public IEnumerable<FileInfo> Files { get; private set; }

        /// <summary>
        /// No dialog appears. The next ChooseNext set is taken from the queue; an empty set, or no
        /// set at all, gives false, and only the first file is kept unless Multiselect is set.
        /// Silverlight shows a real dialog and throws SecurityException when it is not called from
        /// a user-initiated handler.
        /// </summary>
        public bool? ShowDialog()
        {
            string[] picked;
            lock (choices) picked = choices.Count > 0 ? choices.Dequeue() : new string[0];
            if (picked.Length == 0) return false;
            List<FileInfo> files = new List<FileInfo>();
            foreach (string p in picked) files.Add(new FileInfo(p));
            if (!Multiselect && files.Count > 1) files.RemoveRange(1, files.Count - 1);
            File = files[0];
            Files = files;
            return true;
        }
    }

    /// <summary>The place the user saves to: given beforehand through ChooseNext; with none given the user cancels.</summary>
    public sealed class SaveFileDialog
    {
        private static readonly Queue<string> choices = new Queue<string>();
        private string path;

        /// <summary>The user will save to this path (null: cancel) in the next save-file dialog.</summary>
        public static void ChooseNext(string path)
        {
            lock (choices) choices.Enqueue(path);
        }

        public string DefaultExt { get; set; }
        public string Filter { get; set; }

        public bool? ShowDialog()
        {
            // No dialog appears. The next ChooseNext path is taken, and null or an empty queue
            // counts as cancel. Silverlight shows a real dialog and throws SecurityException when
            // it is not called from a user-initiated handler.
            lock (choices) path = choices.Count > 0 ? choices.Dequeue() : null;
            if (path != null && !string.IsNullOrEmpty(DefaultExt) && Path.GetExtension(path) == "")
                path += DefaultExt.StartsWith(".") ? DefaultExt : "." + DefaultExt;
            return path != null;
        }

        public Stream OpenFile()
        {
            if (path == null) throw new InvalidOperationException("No file was chosen.");
            return new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
        }
    }

    /// <summary>A modeless window: Show opens it (Loaded), Close closes it (Unloaded).</summary>
    public class ChildWindow : ContentControl
    {
        public ChildWindow() { HasCloseButton = true; }

        public object Title { get; set; }
        public bool HasCloseButton { get; set; }
        public bool IsOpen { get; private set; }

        public void Show()
        {
            if (IsOpen) return;
            IsOpen = true;
            OpenWindows.Open(this);
        }

        /// <summary>
        /// Close raises no Closing or Closed event, and the stub has no DialogResult. In
        /// Silverlight's ChildWindow, Close raises Closing, which can cancel it, and then Closed.
        /// That ChildWindow is also shown modally over the page.
        /// </summary>
        public void Close()
        {
            if (!IsOpen) return;
            IsOpen = false;
            OpenWindows.Close(this);
        }
    }

    public class DatePicker : Control
    {
        private DateTime? selectedDate;

        public DateTime? SelectedDate
        {
            get { return selectedDate; }
            // Setting the date raises no SelectedDateChanged, unlike Silverlight's DatePicker,
            // which raises it when the selected date changes.
            set
            {
                selectedDate = value;
            }
        }

        /// <summary>The date as the user sees it (short date); setting a text that reads as a date selects it.</summary>
        public string Text
        {
            get { return selectedDate.HasValue ? selectedDate.Value.ToString("d", CultureInfo.CurrentCulture) : ""; }
            set
            {
                DateTime d;
                if (string.IsNullOrEmpty(value)) SelectedDate = null;
                else if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) SelectedDate = d;
            }
        }
    }

    public class TreeView : ItemsControl
    {
        private object selectedItem;

        public object SelectedItem { get { return selectedItem; } }
        public object SelectedValue { get { return selectedItem; } }
        public event RoutedPropertyChangedEventHandler<object> SelectedItemChanged;

        internal void Select(TreeViewItem item, bool selected)
        {
            object old = selectedItem;
            if (selected)
            {
                if (old == item) return;
                selectedItem = item;
                TreeViewItem oldItem = old as TreeViewItem;
                if (oldItem != null) oldItem.SetSelectedQuietly(false);
            }
            else
            {
                if (old != item) return;
                selectedItem = null;
            }
            if (SelectedItemChanged != null)
                SelectedItemChanged(this, new RoutedPropertyChangedEventArgs<object>(old, selectedItem));
        }
    }

    public class TreeViewItem : HeaderedItemsControl
    {
        private bool isSelected;
        /// <summary>
        /// Changing it raises no Expanded or Collapsed event, unlike Silverlight's TreeViewItem.
        /// </summary>
        public bool IsExpanded { get; set; }

        /// <summary>Selecting an item makes it its tree's SelectedItem (and raises SelectedItemChanged).</summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected == value) return;
                isSelected = value;
                for (UIElement p = parent; p != null; p = p.parent)
                {
                    TreeView tv = p as TreeView;
                    if (tv != null) { tv.Select(this, value); break; }
                }
            }
        }
        internal void SetSelectedQuietly(bool value) { isSelected = value; }

        /// <summary>The user clicks the item: it gets MouseLeftButtonDown/Up and becomes selected.</summary>
        public override void UserClick()
        {
            base.UserClick();
            IsSelected = true;
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    public abstract class ButtonBase : ContentControl
    {
        public event RoutedEventHandler Click;

        /// <summary>The user clicks the button: an enabled button raises Click (a toggle button toggles first).</summary>
        public override void UserClick()
        {
            if (!IsEnabled || Visibility != Visibility.Visible) return;
            OnClick();
        }

        protected virtual void OnClick()
        {
            if (Click != null) Click(this, new RoutedEventArgs(this));
        }
    }

    public class ToggleButton : ButtonBase
    {
        public static readonly DependencyProperty IsCheckedProperty = new DependencyProperty("IsChecked", typeof(ToggleButton), typeof(bool?), false,
            o => ((ToggleButton)o).IsChecked, (o, v) => ((ToggleButton)o).IsChecked = v == null ? (bool?)null : Convert.ToBoolean(v));

        private bool? isChecked = false;

        /// <summary>A change raises Checked or Unchecked.</summary>
        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                OnCheckedChanged(value);
                // Setting null raises nothing here, whereas Silverlight's ToggleButton raises
                // Indeterminate. The stub also has no IsThreeState, so OnToggle goes only between
                // true and false.
                RoutedEventHandler h = value == true ? Checked : value == false ? Unchecked : null;
                if (h != null) h(this, new RoutedEventArgs(this));
            }
        }

        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;

        internal virtual void OnCheckedChanged(bool? value) { }

        protected virtual void OnToggle()
        {
            if (isChecked == true) IsChecked = false;
            else IsChecked = isChecked.HasValue;
        }

        protected override void OnClick()
        {
            OnToggle();
            base.OnClick();
        }
    }

    /// <summary>Keeps a selection over the items shown; changing it raises SelectionChanged.</summary>
    public abstract class Selector : ItemsControl
    {
        private int selectedIndex = -1;
        private object selectedItem;

        public event SelectionChangedEventHandler SelectionChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                IList items = ShownItems;
                if (value < -1 || value >= items.Count) throw new ArgumentOutOfRangeException("value");
                Select(value, value < 0 ? null : items[value]);
            }
        }

        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                int i = value == null ? -1 : ShownItems.IndexOf(value);
                Select(i, i < 0 ? null : value);
            }
        }

        public object SelectedValue
        {
            get { return selectedItem; }
            set
            {
                // The stub has no SelectedValuePath: the value is compared with the shown items
                // themselves through Equals, and the getter gives back the selected item.
                // Silverlight does that only while SelectedValuePath is empty.
                IList items = ShownItems;
                for (int i = 0; i < items.Count; i++)
                    if (Equals(items[i], value)) { Select(i, items[i]); return; }
                Select(-1, null);
            }
        }

        private void Select(int index, object item)
        {
            if (index == selectedIndex && Equals(item, selectedItem)) return;
            object old = selectedItem;
            selectedIndex = index;
            selectedItem = item;
            ListBoxItem oldItem = old as ListBoxItem;
            if (oldItem != null) oldItem.SetSelectedQuietly(false);
            ListBoxItem newItem = item as ListBoxItem;
            if (newItem != null) newItem.SetSelectedQuietly(true);
            if (SelectionChanged != null)
                SelectionChanged(this, new SelectionChangedEventArgs(
                    old == null ? new object[0] : new[] { old }, item == null ? new object[0] : new[] { item }));
        }

        internal override void OnItemsChanged()
        {
            IList items = ShownItems;
            if (selectedItem != null)
            {
                int i = items.IndexOf(selectedItem);
                if (i < 0) Select(-1, null);
                else selectedIndex = i;
            }
            else
            {
                // An item added with IsSelected set (as in XAML) becomes the selection.
                for (int i = 0; i < items.Count; i++)
                {
                    ListBoxItem li = items[i] as ListBoxItem;
                    if (li != null && li.IsSelected) { Select(i, li); break; }
                }
            }
        }
    }

    /// <summary>Shows its child while open: IsOpen = true opens it as a window (Loaded), false closes it (Unloaded).</summary>
    [ContentProperty("Child")]
    public sealed class Popup : FrameworkElement
    {
        private UIElement child;
        private bool isOpen;

        public UIElement Child
        {
            get { return child; }
            set
            {
                if (child == value) return;
                DetachChild(child);
                child = null;
                AttachChild(value);
                child = value;
            }
        }

        public double HorizontalOffset { get; set; }
        public double VerticalOffset { get; set; }

        public bool IsOpen
        {
            get { return isOpen; }
            set
            {
                // Opening or closing raises no Opened or Closed event, unlike Silverlight's Popup,
                // which raises them.
                if (isOpen == value) return;
                isOpen = value;
                if (value) OpenWindows.Open(this);
                else OpenWindows.Close(this);
            }
        }
    }
}
