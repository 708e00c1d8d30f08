// Stand-in for Silverlight's System.Windows namespace (System.Windows.dll): the element tree
// (DependencyObject, UIElement, FrameworkElement with parents, name scopes, Loaded/Unloaded),
// Application, resources, the value types, MessageBox and the routed-event argument types. Plain:
// no rendering and no layout; ActualWidth/ActualHeight follow Width/Height (or the parent's).
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;

namespace System.Windows
{
    /// <summary>A property that GetValue/SetValue reach: either a CLR property of the owner or a stored (attached) value.</summary>
    public class DependencyProperty
    {
        internal readonly string Name;
        internal readonly Type OwnerType;
        internal readonly Type PropertyType;
        internal readonly object DefaultValue;
        internal readonly Func<DependencyObject, object> Getter;
        internal readonly Action<DependencyObject, object> Setter;

        internal DependencyProperty(string name, Type owner, Type type, object defaultValue,
            Func<DependencyObject, object> getter = null, Action<DependencyObject, object> setter = null)
        {
            Name = name; OwnerType = owner; PropertyType = type; DefaultValue = defaultValue;
            Getter = getter; Setter = setter;
        }

        /// <summary>A property backed by the CLR property of the same name on the owner.</summary>
        internal static DependencyProperty ForClr(Type owner, string name)
        {
            PropertyInfo p = Xaml.FindProperty(owner, name);
            return new DependencyProperty(name, owner, p.PropertyType, null, o => p.GetValue(o), (o, v) => p.SetValue(o, v));
        }

        internal static DependencyProperty Attached(string name, Type owner, Type type, object defaultValue)
        {
            return new DependencyProperty(name, owner, type, defaultValue);
        }

        public override string ToString() { return OwnerType.Name + "." + Name; }
    }

    public class DependencyObject
    {
        private Dictionary<DependencyProperty, object> values;
        internal List<KeyValuePair<DependencyProperty, Binding>> bindings;

        public DependencyObject()
        {
            Dispatcher = Dispatcher.CurrentDispatcher;
        }

        public Dispatcher Dispatcher { get; private set; }

        public object GetValue(DependencyProperty dp)
        {
            if (dp.Getter != null) return dp.Getter(this);
            object v;
            if (values != null && values.TryGetValue(dp, out v)) return v;
            return dp.DefaultValue;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            if (dp.Setter != null) { dp.Setter(this, value); return; }
            if (values == null) values = new Dictionary<DependencyProperty, object>();
            values[dp] = value;
        }

        /// <summary>Applies the bindings of this object against the given source (one way, read now).</summary>
        internal void ApplyBindings(object source)
        {
            if (bindings == null) return;
            foreach (KeyValuePair<DependencyProperty, Binding> b in bindings)
            {
                object v = b.Value.Evaluate(source);
                SetValue(b.Key, Xaml.ConvertValue(v, b.Key.PropertyType));
            }
        }
    }

    public sealed class DependencyPropertyChangedEventArgs : EventArgs { }

    public class RoutedEventArgs : EventArgs
    {
        public RoutedEventArgs() { }
        public RoutedEventArgs(object originalSource) { OriginalSource = originalSource; }
        public object OriginalSource { get; internal set; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedPropertyChangedEventArgs<T> : RoutedEventArgs
    {
        public RoutedPropertyChangedEventArgs(T oldValue, T newValue) { OldValue = oldValue; NewValue = newValue; }
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
    }

    public delegate void RoutedPropertyChangedEventHandler<T>(object sender, RoutedPropertyChangedEventArgs<T> e);

    public enum Visibility { Visible = 0, Collapsed = 1 }
    public enum HorizontalAlignment { Left = 0, Center = 1, Right = 2, Stretch = 3 }
    public enum VerticalAlignment { Top = 0, Center = 1, Bottom = 2, Stretch = 3 }
    public enum TextAlignment { Center = 0, Left = 1 }
    public enum TextWrapping { Wrap = 1, NoWrap = 2 }
    public enum GridUnitType { Auto = 0, Pixel = 1, Star = 2 }
    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }
    public enum MessageBoxButton { OK = 0, OKCancel = 1 }

    public struct Point
    {
        public Point(double x, double y) : this() { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public override string ToString() { return X.ToString(CultureInfo.InvariantCulture) + "," + Y.ToString(CultureInfo.InvariantCulture); }
    }

    public struct Thickness
    {
        public Thickness(double uniform) : this(uniform, uniform, uniform, uniform) { }
        public Thickness(double left, double top, double right, double bottom) : this()
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public override string ToString() { return Left + "," + Top + "," + Right + "," + Bottom; }
    }

    public struct CornerRadius
    {
        public CornerRadius(double uniform) : this(uniform, uniform, uniform, uniform) { }
        public CornerRadius(double topLeft, double topRight, double bottomRight, double bottomLeft) : this()
        {
            TopLeft = topLeft; TopRight = topRight; BottomRight = bottomRight; BottomLeft = bottomLeft;
        }
        public double TopLeft { get; set; }
        public double TopRight { get; set; }
        public double BottomRight { get; set; }
        public double BottomLeft { get; set; }
    }

    public struct GridLength
    {
        public GridLength(double pixels) : this(pixels, GridUnitType.Pixel) { }
        public GridLength(double value, GridUnitType type) : this() { Value = value; GridUnitType = type; }
        public double Value { get; private set; }
        public GridUnitType GridUnitType { get; private set; }
        public bool IsAuto { get { return GridUnitType == GridUnitType.Auto; } }
        public bool IsStar { get { return GridUnitType == GridUnitType.Star; } }
        public static GridLength Auto { get { return new GridLength(1, GridUnitType.Auto); } }
        public override string ToString()
        {
            return IsAuto ? "Auto" : IsStar ? (Value == 1 ? "*" : Value + "*") : Value.ToString(CultureInfo.InvariantCulture);
        }
    }

    public struct Duration
    {
        private readonly TimeSpan? span;
        public Duration(TimeSpan timeSpan) { span = timeSpan; }
        public TimeSpan TimeSpan
        {
            get
            {
                if (!span.HasValue) throw new InvalidOperationException("The duration has no time span.");
                return span.Value;
            }
        }
        public static Duration Automatic { get { return new Duration(); } }
    }

    public struct FontWeight
    {
        internal int Weight;
        internal FontWeight(int weight) { Weight = weight; }
        public override bool Equals(object o) { return o is FontWeight && ((FontWeight)o).Weight == Weight; }
        public override int GetHashCode() { return Weight; }
        public override string ToString()
        {
            foreach (PropertyInfo p in typeof(FontWeights).GetProperties())
                if (((FontWeight)p.GetValue(null)).Weight == Weight) return p.Name;
            return Weight.ToString();
        }
    }

    public static class FontWeights
    {
        public static FontWeight Normal { get { return new FontWeight(400); } }
        public static FontWeight Bold { get { return new FontWeight(700); } }
    }

    public sealed class PropertyPath
    {
        public PropertyPath(string path) { Path = path; }
        public string Path { get; private set; }
    }

    /// <summary>Resources by key. The indexer gives null for a key it lacks, as Silverlight's does.</summary>
    public class ResourceDictionary : DependencyObject, IEnumerable
    {
        private readonly Dictionary<object, object> items = new Dictionary<object, object>();

        public object this[object key]
        {
            get { object v; return key != null && items.TryGetValue(key, out v) ? v : null; }
            set { items[key] = value; }
        }
        public void Add(object key, object value) { items.Add(key, value); }
        public bool Contains(object key) { return items.ContainsKey(key); }
        public void Remove(object key) { items.Remove(key); }
        public void Clear() { items.Clear(); }
        public int Count { get { return items.Count; } }
        public ICollection Keys { get { return items.Keys; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>Kept and handed on with its setters; nothing is styled.</summary>
    [ContentProperty("Setters")]
    public sealed class Style : DependencyObject
    {
        public Style() { Setters = new SetterBaseCollection(); }
        public Type TargetType { get; set; }
        public SetterBaseCollection Setters { get; private set; }
    }

    public abstract class SetterBase : DependencyObject { }

    public sealed class SetterBaseCollection : System.Collections.ObjectModel.Collection<SetterBase> { }

    /// <summary>A style's setter as the XAML gives it: the property's name and the value, kept as written.</summary>
    public sealed class Setter : SetterBase
    {
        public string Property { get; set; }
        public object Value { get; set; }
    }

    /// <summary>A template keeps its XAML; LoadContent builds a fresh tree from it, with its events going to the page it came from.</summary>
    public abstract class FrameworkTemplate : DependencyObject
    {
        internal Xaml.TemplateSource Source;

        internal DependencyObject Build()
        {
            return Source == null ? null : Source.Build();
        }
    }

    [ContentProperty("Content")]
    public class DataTemplate : FrameworkTemplate
    {
        public DependencyObject LoadContent() { return Build(); }
    }

    /// <summary>The running application: its resources and the XAML loader.</summary>
    public class Application
    {
        private static Application current;

        public Application()
        {
            Resources = new ResourceDictionary();
            current = this;
        }

        /// <summary>The application; one is made on first use if the host made none.</summary>
        public static Application Current
        {
            get { return current ?? (current = new Application()); }
        }

        public ResourceDictionary Resources { get; set; }

        /// <summary>Builds the tree of the embedded XAML named by the pack URI ("/Assembly;component/path") on the given root.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Xaml.LoadComponent(component, resourceLocator);
        }
    }

    /// <summary>
    /// The open windows: elements that are shown (a ChildWindow, an open Popup, or a window or popup of the
    /// host or of another control library, which call Open/Close). Loaded is raised on an element and its
    /// subtree when it becomes part of one, Unloaded when it leaves.
    /// </summary>
    public static class OpenWindows
    {
        private static readonly List<UIElement> roots = new List<UIElement>();

        public static IList<UIElement> All { get { return roots.AsReadOnly(); } }

        /// <summary>Shows the element as a window: it and its subtree are loaded.</summary>
        public static void Open(UIElement root)
        {
            if (roots.Contains(root)) return;
            roots.Add(root);
            root.isRoot = true;
            if (!root.IsLoaded) root.RaiseLoaded();
        }

        /// <summary>Closes the window: it and its subtree are unloaded.</summary>
        public static void Close(UIElement root)
        {
            if (!roots.Remove(root)) return;
            root.isRoot = false;
            if (root.IsLoaded && (root.parent == null || !root.parent.IsLoaded)) root.RaiseUnloaded();
        }
    }

    /// <summary>
    /// A message box answers at once: a one-button box answers OK; an OK/Cancel box answers what
    /// AnswerNext queued (OK when nothing is queued). LastMessage keeps the text of the last box shown.
    /// </summary>
    public static class MessageBox
    {
        private static readonly Queue<MessageBoxResult> answers = new Queue<MessageBoxResult>();

        /// <summary>The answer the user will give to the next OK/Cancel box.</summary>
        public static void AnswerNext(MessageBoxResult answer)
        {
            lock (answers) answers.Enqueue(answer);
        }

        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, string.Empty, MessageBoxButton.OK);
        }

        /// <summary>The text of the last box shown (C1MessageBox's too).</summary>
        public static string LastMessage { get; set; }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            LastMessage = messageBoxText;
            if (button == MessageBoxButton.OK) return MessageBoxResult.OK;
            lock (answers) return answers.Count > 0 ? answers.Dequeue() : MessageBoxResult.OK;
        }
    }

    public class UIElement : DependencyObject
    {
        public static readonly DependencyProperty VisibilityProperty = new DependencyProperty("Visibility", typeof(UIElement), typeof(Visibility), Visibility.Visible,
            o => ((UIElement)o).Visibility, (o, v) => ((UIElement)o).Visibility = (Visibility)v);

        internal UIElement parent;
        internal readonly List<UIElement> children = new List<UIElement>();
        internal bool isRoot;
        internal bool IsLoaded { get; private set; }

        public UIElement()
        {
            Opacity = 1.0;
        }

        public Visibility Visibility { get; set; }
        public double Opacity { get; set; }

        public event MouseButtonEventHandler MouseLeftButtonDown;
        public event MouseButtonEventHandler MouseLeftButtonUp;
        public event MouseEventHandler MouseEnter;
        public event MouseEventHandler MouseLeave;

        /// <summary>The user moves the pointer onto the element.</summary>
        public void UserMouseEnter() { if (MouseEnter != null) MouseEnter(this, new MouseEventArgs(this)); }

        /// <summary>The user clicks the element (presses and releases the left button over it).</summary>
        public virtual void UserClick()
        {
            if (MouseLeftButtonDown != null) MouseLeftButtonDown(this, new MouseButtonEventArgs(this));
            if (MouseLeftButtonUp != null) MouseLeftButtonUp(this, new MouseButtonEventArgs(this));
        }

        /// <summary>Makes the child part of this element: sets its parent, and loads it when this is loaded.</summary>
        protected void AttachChild(UIElement child)
        {
            if (child == null) return;
            if (child.parent != null) throw new InvalidOperationException("Element is already the child of another element.");
            child.parent = this;
            children.Add(child);
            if (IsLoaded && !child.IsLoaded) child.RaiseLoaded();
            else child.DataContextChanged();
        }

        /// <summary>Takes the child out of this element: clears its parent, and unloads it.</summary>
        protected void DetachChild(UIElement child)
        {
            if (child == null || child.parent != this) return;
            children.Remove(child);
            child.parent = null;
            if (child.IsLoaded && !child.isRoot) child.RaiseUnloaded();
        }

        internal void RaiseLoaded()
        {
            IsLoaded = true;
            DataContextChanged();
            OnLoaded();
            foreach (UIElement c in children.ToArray())
                if (c.parent == this && !c.IsLoaded) c.RaiseLoaded();
        }

        internal void RaiseUnloaded()
        {
            IsLoaded = false;
            foreach (UIElement c in children.ToArray())
                if (c.IsLoaded && !c.isRoot) c.RaiseUnloaded();
            OnUnloaded();
        }

        internal virtual void OnLoaded() { }
        internal virtual void OnUnloaded() { }
        internal virtual void DataContextChanged() { }
    }

    public class FrameworkElement : UIElement
    {
        private Dictionary<string, object> nameScope;
        private object dataContext;
        private bool hasDataContext;
        private ResourceDictionary resources;

        public FrameworkElement()
        {
            Width = double.NaN;
            Height = double.NaN;
            HorizontalAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;
        }

        public event RoutedEventHandler Loaded;
        public event RoutedEventHandler Unloaded;

        public double Width { get; set; }
        public double Height { get; set; }

        /// <summary>Width when set, else the parent's (elements stretch); 0 outside a tree.</summary>
        public double ActualWidth
        {
            get
            {
                if (!double.IsNaN(Width)) return Width;
                FrameworkElement p = parent as FrameworkElement;
                return p == null ? 0 : p.ActualWidth;
            }
        }

        public double ActualHeight
        {
            get
            {
                if (!double.IsNaN(Height)) return Height;
                FrameworkElement p = parent as FrameworkElement;
                return p == null ? 0 : p.ActualHeight;
            }
        }

        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public Thickness Margin { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public Style Style { get; set; }
        public Cursor Cursor { get; set; }

        public DependencyObject Parent { get { return parent; } }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
            set { resources = value; }
        }

        internal bool HasResources { get { return resources != null; } }

        /// <summary>Own DataContext when set, else the parent's.</summary>
        public object DataContext
        {
            get
            {
                if (hasDataContext) return dataContext;
                FrameworkElement p = parent as FrameworkElement;
                return p == null ? null : p.DataContext;
            }
            set
            {
                dataContext = value;
                hasDataContext = true;
                DataContextChanged();
            }
        }

        public void SetBinding(DependencyProperty dp, Binding binding)
        {
            if (bindings == null) bindings = new List<KeyValuePair<DependencyProperty, Binding>>();
            bindings.RemoveAll(b => b.Key == dp);
            bindings.Add(new KeyValuePair<DependencyProperty, Binding>(dp, binding));
            object source = binding.Source ?? DataContext;
            if (source != null) ApplyBindings(source);
        }

        internal override void DataContextChanged()
        {
            object dc = DataContext;
            if (dc == null) return;
            ApplyBindings(dc);
            foreach (UIElement c in children.ToArray()) c.DataContextChanged();
        }

        /// <summary>Finds a named object in the name scope this element belongs to.</summary>
        public object FindName(string name)
        {
            for (UIElement e = this; e != null; e = e.parent)
            {
                FrameworkElement fe = e as FrameworkElement;
                if (fe != null && fe.nameScope != null)
                {
                    object found;
                    if (fe.nameScope.TryGetValue(name, out found)) return found;
                    return null;
                }
            }
            return null;
        }

        internal void RegisterName(string name, object value)
        {
            if (nameScope == null) nameScope = new Dictionary<string, object>();
            nameScope[name] = value;
        }

        internal override void OnLoaded()
        {
            if (Loaded != null) Loaded(this, new RoutedEventArgs(this));
        }

        internal override void OnUnloaded()
        {
            if (Unloaded != null) Unloaded(this, new RoutedEventArgs(this));
        }
    }
}

namespace System.Windows.Markup
{
    /// <summary>Names the property that the element content of a XAML tag fills.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }
}

namespace System.ComponentModel
{
    /// <summary>Stand-in for Silverlight's DesignerProperties: never in a designer here.</summary>
    public static class DesignerProperties
    {
        public static bool GetIsInDesignMode(System.Windows.DependencyObject element) { return false; }
    }
}
