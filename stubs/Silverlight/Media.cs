// Stand-in for Silverlight's System.Windows.Media, .Media.Animation, .Media.Imaging, .Shapes and
// .Input (System.Windows.dll): brushes and colours as values, images that keep their Uri and decode
// nothing, storyboards that bring their targets to the final values on the dispatcher, and the mouse
// event types.
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        public static bool operator ==(Color x, Color y) { return x.A == y.A && x.R == y.R && x.G == y.G && x.B == y.B; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color && (Color)o == this; }
        public override int GetHashCode() { return (A << 24) | (R << 16) | (G << 8) | B; }
        public override string ToString() { return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B); }
    }

    /// <summary>
    /// Silverlight's Colors also has Gray, LightGray and Transparent, which this stub lacks.
    /// </summary>
    public sealed class Colors
    {
        private Colors() { }
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color Blue { get { return Color.FromArgb(255, 0, 0, 255); } }
        public static Color Brown { get { return Color.FromArgb(255, 165, 42, 42); } }
        public static Color Cyan { get { return Color.FromArgb(255, 0, 255, 255); } }
        public static Color DarkGray { get { return Color.FromArgb(255, 169, 169, 169); } }
        public static Color Green { get { return Color.FromArgb(255, 0, 128, 0); } }
        public static Color Magenta { get { return Color.FromArgb(255, 255, 0, 255); } }
        public static Color Orange { get { return Color.FromArgb(255, 255, 165, 0); } }
        public static Color Purple { get { return Color.FromArgb(255, 128, 0, 128); } }
        public static Color Red { get { return Color.FromArgb(255, 255, 0, 0); } }
        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
        public static Color Yellow { get { return Color.FromArgb(255, 255, 255, 0); } }
    }

    public abstract class Brush : DependencyObject
    {
        protected Brush() { Opacity = 1.0; }
        public double Opacity { get; set; }
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush() { }
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
        public override string ToString() { return Color.ToString(); }
    }

    public sealed class GradientStop : DependencyObject
    {
        public Color Color { get; set; }
        public double Offset { get; set; }
    }

    public sealed class GradientStopCollection : PresentationFrameworkCollection<GradientStop> { }

    public abstract class GradientBrush : Brush
    {
        protected GradientBrush() { GradientStops = new GradientStopCollection(); }
        public GradientStopCollection GradientStops { get; set; }
    }

    public sealed class LinearGradientBrush : GradientBrush
    {
        public LinearGradientBrush() { EndPoint = new Point(1, 1); }
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
    }

    public class FontFamily
    {
        public FontFamily(string familyName) { Source = familyName; }
        public string Source { get; private set; }
        public override string ToString() { return Source; }
    }

    /// <summary>
    /// Silverlight's Stretch also has Fill, with the value 1, which this stub omits.
    /// </summary>
    public enum Stretch { None = 0, Uniform = 2, UniformToFill = 3 }

    public abstract class ImageSource : DependencyObject { }

    public static class VisualTreeHelper
    {
        public static DependencyObject GetParent(DependencyObject reference)
        {
            UIElement e = reference as UIElement;
            return e == null ? null : e.parent;
        }

        public static int GetChildrenCount(DependencyObject reference)
        {
            UIElement e = reference as UIElement;
            return e == null ? 0 : e.children.Count;
        }

        public static DependencyObject GetChild(DependencyObject reference, int childIndex)
        {
            return ((UIElement)reference).children[childIndex];
        }
    }
}

namespace System.Windows.Media.Imaging
{
    public abstract class BitmapSource : ImageSource
    {
        public int PixelWidth { get; protected set; }
        public int PixelHeight { get; protected set; }
    }

    /// <summary>Keeps its Uri; nothing is downloaded or decoded (pixel size stays 0).</summary>
    public sealed class BitmapImage : BitmapSource
    {
        public BitmapImage() { }
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
        public override string ToString() { return UriSource == null ? "" : UriSource.OriginalString; }
    }

    /// <summary>Pixels as premultiplied ARGB ints, row by row.</summary>
    public sealed class WriteableBitmap : BitmapSource
    {
        public WriteableBitmap(int pixelWidth, int pixelHeight)
        {
            if (pixelWidth < 0 || pixelHeight < 0) throw new ArgumentOutOfRangeException();
            PixelWidth = pixelWidth;
            PixelHeight = pixelHeight;
            Pixels = new int[pixelWidth * pixelHeight];
        }
        public int[] Pixels { get; private set; }
        /// <summary>Marks the pixels as changed; nothing is drawn here.</summary>
        public void Invalidate() { }
    }
}

namespace System.Windows.Shapes
{
    /// <summary>
    /// Silverlight's Shape has Fill, Stroke and StrokeThickness. Here Shape and Rectangle add
    /// nothing to FrameworkElement and draw nothing.
    /// </summary>
    public abstract class Shape : FrameworkElement { }

    public sealed class Rectangle : Shape { }
}

namespace System.Windows.Input
{
    public sealed class Cursor
    {
        internal Cursor(string name) { Name = name; }
        internal string Name { get; private set; }
        public override string ToString() { return Name; }
    }

    /// <summary>
    /// Silverlight's Cursors also has Arrow, IBeam, Wait and others; this stub gives only Hand.
    /// </summary>
    public static class Cursors
    {
        public static Cursor Hand { get { return new Cursor("Hand"); } }
    }

    /// <summary>
    /// Silverlight's MouseEventArgs has GetPosition and MouseButtonEventArgs has a Handled flag;
    /// neither exists in this stub.
    /// </summary>
    public class MouseEventArgs : RoutedEventArgs
    {
        public MouseEventArgs() { }
        public MouseEventArgs(object source) : base(source) { }
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
        public MouseButtonEventArgs() { }
        public MouseButtonEventArgs(object source) : base(source) { }
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}

namespace System.Windows.Media.Animation
{
    public struct KeyTime
    {
        private readonly TimeSpan span;
        private KeyTime(TimeSpan timeSpan) { span = timeSpan; }
        public TimeSpan TimeSpan { get { return span; } }
        public static KeyTime FromTimeSpan(TimeSpan timeSpan) { return new KeyTime(timeSpan); }
    }

    /// <summary>
    /// Silverlight's Timeline also has BeginTime, AutoReverse, RepeatBehavior, SpeedRatio and
    /// FillBehavior. None is here, so each animation acts as one that plays once and holds its end
    /// value.
    /// </summary>
    public abstract class Timeline : DependencyObject
    {
        internal DependencyObject Target;
        internal PropertyPath TargetProperty;

        /// <summary>
        /// This is kept but never read. The storyboard applies final values on its next dispatcher
        /// pass however long the Duration is, where Silverlight animates over it.
        /// </summary>
        public Duration Duration { get; set; }
        public event EventHandler Completed;

        internal void RaiseCompleted()
        {
            if (Completed != null) Completed(this, EventArgs.Empty);
        }

        /// <summary>The value the animation ends on, or null when it sets none.</summary>
        internal virtual object FinalValue(object current) { return null; }
    }

    public sealed class TimelineCollection : PresentationFrameworkCollection<Timeline> { }

    public sealed class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }

        internal override object FinalValue(object current)
        {
            if (To.HasValue) return To.Value;
            return null;
        }
    }

    public abstract class DoubleKeyFrame : DependencyObject
    {
        public KeyTime KeyTime { get; set; }
        public double Value { get; set; }
    }

    public sealed class LinearDoubleKeyFrame : DoubleKeyFrame { }

    public sealed class DoubleKeyFrameCollection : PresentationFrameworkCollection<DoubleKeyFrame> { }

    public sealed class DoubleAnimationUsingKeyFrames : Timeline
    {
        public DoubleAnimationUsingKeyFrames() { KeyFrames = new DoubleKeyFrameCollection(); }
        public DoubleKeyFrameCollection KeyFrames { get; private set; }

        internal override object FinalValue(object current)
        {
            DoubleKeyFrame last = null;
            foreach (DoubleKeyFrame k in KeyFrames)
                if (last == null || k.KeyTime.TimeSpan >= last.KeyTime.TimeSpan) last = k;
            return last == null ? (object)null : last.Value;
        }
    }

    /// <summary>
    /// Begin brings each animated property to its final value on the dispatcher (the values stay), then
    /// raises Completed; Stop before that cancels it, Stop after it puts the values back.
    /// GetCurrentTime is the time since Begin.
    /// </summary>
    public sealed class Storyboard : Timeline
    {
        private DateTime? begun;
        private int run;
        private List<KeyValuePair<Action<object>, object>> undo;

        public Storyboard() { Children = new TimelineCollection(); }

        public TimelineCollection Children { get; private set; }

        /// <summary>
        /// Silverlight's Storyboard also has SetTargetName, Pause, Resume and Seek; this stub
        /// targets only by object reference.
        /// </summary>
        public static void SetTarget(Timeline timeline, DependencyObject target) { timeline.Target = target; }
        public static void SetTargetProperty(Timeline element, PropertyPath path) { element.TargetProperty = path; }

        public void Begin()
        {
            Stop();
            begun = DateTime.UtcNow;
            int thisRun = ++run;
            Dispatcher.CurrentDispatcher.BeginInvoke(() =>
            {
                if (run != thisRun || begun == null) return;
                undo = new List<KeyValuePair<Action<object>, object>>();
                foreach (Timeline t in Children) Apply(t, t.Target ?? Target);
                foreach (Timeline t in Children) t.RaiseCompleted();
                RaiseCompleted();
            });
        }

        public void Stop()
        {
            run++;
            begun = null;
            if (undo != null)
            {
                for (int i = undo.Count - 1; i >= 0; i--) undo[i].Key(undo[i].Value);
                undo = null;
            }
        }


        public TimeSpan GetCurrentTime()
        {
            return begun.HasValue ? DateTime.UtcNow - begun.Value : TimeSpan.Zero;
        }

        private void Apply(Timeline t, DependencyObject target)
        {
            if (target == null || t.TargetProperty == null) return;
            string path = t.TargetProperty.Path.Trim();
            Func<object> get;
            Action<object> set;
            if (path.StartsWith("(") && path.EndsWith(")"))
            {
                // Attached property, "(Owner.Property)": the owner's static GetX/SetX.
                string[] parts = path.Substring(1, path.Length - 2).Split('.');
                Type owner = Xaml.FindDefaultType(parts[0]);
                if (owner == null) return;
                MethodInfo getter = owner.GetMethod("Get" + parts[1], BindingFlags.Public | BindingFlags.Static);
                MethodInfo setter = owner.GetMethod("Set" + parts[1], BindingFlags.Public | BindingFlags.Static);
                if (getter == null || setter == null) return;
                get = () => getter.Invoke(null, new object[] { target });
                set = v => setter.Invoke(null, new object[] { target, Xaml.ConvertValue(v, setter.GetParameters()[1].ParameterType) });
            }
            else
            {
                PropertyInfo p = Xaml.FindProperty(target.GetType(), path);
                if (p == null) return;
                get = () => p.GetValue(target);
                set = v => p.SetValue(target, Xaml.ConvertValue(v, p.PropertyType));
            }
            object old = get();
            object final = t.FinalValue(old);
            if (final == null) return;
            undo.Add(new KeyValuePair<Action<object>, object>(set, old));
            set(final);
        }
    }
}
