// Stand-in for Silverlight's XAML parser behind Application.LoadComponent (System.Windows.dll):
// builds the element tree of an embedded .xaml on its root object at run time. Elements are made by
// type (the default xmlns gives the System.Windows.* namespaces of this assembly; clr-namespace:N
// gives namespace N in any loaded or referenced assembly), attribute strings are converted to the
// property types, content goes to the content property, x:Name goes into the root's name scope,
// event attributes are wired to the root's methods, x:Key resources (also the children of a
// ResourceDictionary given as the root) and StaticResource are kept,
// {Binding Path} is applied from the DataContext, and templates keep their XAML until LoadContent.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    public class XamlParseException : Exception
    {
        public XamlParseException(string message, Exception inner = null) : base(message, inner) { }
    }
}

namespace System.Windows
{
    internal static class Xaml
    {
        private const string XNs = "http://schemas.microsoft.com/winfx/2006/xaml";
        private const string ClrPrefix = "clr-namespace:";

        private static readonly string[] DefaultNamespaces =
        {
            "System.Windows", "System.Windows.Controls", "System.Windows.Controls.Primitives", "System.Windows.Shapes",
            "System.Windows.Media", "System.Windows.Media.Animation", "System.Windows.Media.Imaging",
            "System.Windows.Documents", "System.Windows.Data", "System.Windows.Input",
        };

        private static Dictionary<string, Type> defaultTypes;
        private static readonly Dictionary<string, Type> clrTypes = new Dictionary<string, Type>();

        /// <summary>What a template keeps: its XAML, the page its events go to, and the resource owners around it.</summary>
        internal sealed class TemplateSource
        {
            internal XElement Content;
            internal object Root;
            internal List<object> Around;

            internal DependencyObject Build()
            {
                if (Content == null) return null;
                Context ctx = new Context { Root = Root, Outer = Around };
                object built = Xaml.Build(Content, ctx, null);
                FrameworkElement scope = built as FrameworkElement;
                if (scope != null) foreach (KeyValuePair<string, object> n in ctx.Names) scope.RegisterName(n.Key, n.Value);
                return (DependencyObject)built;
            }
        }

        private sealed class Context
        {
            internal object Root;
            internal List<object> Outer = new List<object>();
            internal readonly List<object> Stack = new List<object>();
            internal readonly List<KeyValuePair<string, object>> Names = new List<KeyValuePair<string, object>>();
        }

        internal static void LoadComponent(object component, Uri resourceLocator)
        {
            if (component == null) throw new ArgumentNullException("component");
            string s = resourceLocator.OriginalString;
            int marker = s.IndexOf(";component/", StringComparison.OrdinalIgnoreCase);
            if (marker < 0) throw new ArgumentException("Not a component address: " + s);
            string assemblyName = s.Substring(0, marker).TrimStart('/');
            string path = s.Substring(marker + ";component/".Length);
            Assembly asm = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName)
                ?? component.GetType().Assembly;
            XDocument doc;
            using (Stream stream = asm.GetManifestResourceStream(path))
            {
                if (stream == null) throw new IOException("No resource " + path + " in " + asm.GetName().Name);
                doc = XDocument.Load(stream, LoadOptions.SetLineInfo);
            }
            Context ctx = new Context { Root = component };
            Build(doc.Root, ctx, component);
            FrameworkElement scope = component as FrameworkElement;
            if (scope != null) foreach (KeyValuePair<string, object> n in ctx.Names) scope.RegisterName(n.Key, n.Value);
        }

        private static Exception Fail(XObject at, string message, Exception inner = null)
        {
            IXmlLineInfo li = at;
            return new XamlParseException(message + (li.HasLineInfo() ? " (line " + li.LineNumber + ", position " + li.LinePosition + ")" : ""), inner);
        }

        private static object Build(XElement el, Context ctx, object instance)
        {
            object obj = instance;
            if (obj == null)
            {
                Type type = ResolveType(el.Name, ctx.Root, el);
                try { obj = Activator.CreateInstance(type); }
                catch (TargetInvocationException e) { throw Fail(el, "Cannot create " + type.FullName, e.InnerException); }
                catch (MissingMethodException e) { throw Fail(el, "Cannot create " + type.FullName, e); }
            }

            FrameworkTemplate template = obj as FrameworkTemplate;
            if (template != null)
            {
                List<object> around = new List<object>(ctx.Stack);
                around.AddRange(ctx.Outer);
                template.Source = new TemplateSource { Content = el.Elements().FirstOrDefault(), Root = ctx.Root, Around = around };
                return obj;
            }

            ctx.Stack.Insert(0, obj);
            List<XAttribute> deferred = new List<XAttribute>();
            foreach (XAttribute a in el.Attributes())
            {
                if (a.IsNamespaceDeclaration) continue;
                string ns = a.Name.NamespaceName;
                if (ns == XNs)
                {
                    if (a.Name.LocalName == "Name") SetName(obj, a.Value, ctx);
                    continue;
                }
                if (ns.Length > 0 && !ns.StartsWith(ClrPrefix)) continue;      // designer and compatibility attributes
                string local = a.Name.LocalName;
                if (local == "SelectedIndex" || local == "SelectedItem" || local == "SelectedValue") { deferred.Add(a); continue; }
                if (local == "Name" && ns.Length == 0) { SetName(obj, a.Value, ctx); continue; }
                SetMember(obj, a, ctx);
            }

            foreach (XNode node in el.Nodes())
            {
                XElement child = node as XElement;
                if (child != null)
                {
                    if (child.Name.LocalName.Contains('.')) SetPropertyElement(obj, child, ctx);
                    else if (obj is ResourceDictionary) AddResource((ResourceDictionary)obj, child, ctx);
                    else AddContent(obj, Build(child, ctx, null), child, ctx);
                    continue;
                }
                XText text = node as XText;
                if (text != null && text.Value.Trim().Length > 0) AddContent(obj, text.Value.Trim(), el, ctx);
            }

            foreach (XAttribute a in deferred) SetMember(obj, a, ctx);
            ctx.Stack.RemoveAt(0);
            return obj;
        }

        private static void SetName(object obj, string name, Context ctx)
        {
            ctx.Names.Add(new KeyValuePair<string, object>(name, obj));
            PropertyInfo p = FindProperty(obj.GetType(), "Name");
            if (p != null && p.CanWrite && p.PropertyType == typeof(string)) p.SetValue(obj, name);
        }

        private static string KeyOf(XElement el)
        {
            XAttribute key = el.Attribute(XName.Get("Key", XNs)) ?? el.Attribute(XName.Get("Name", XNs)) ?? el.Attribute("Name");
            return key == null ? null : key.Value;
        }

        // ---- members ----

        private static void SetMember(object obj, XAttribute a, Context ctx)
        {
            string name = a.Name.LocalName;
            try
            {
                if (name.Contains('.'))
                {
                    SetAttached(obj, a.Name, a.Value, ctx, a);
                    return;
                }
                EventInfo ev = FindEvent(obj.GetType(), name);
                if (ev != null)
                {
                    Subscribe(obj, ev, a.Value, ctx.Root, a);
                    return;
                }
                PropertyInfo p = FindProperty(obj.GetType(), name);
                if (p == null) throw Fail(a, obj.GetType().FullName + " has no property or event " + name);
                string v = a.Value;
                if (v.StartsWith("{") && !v.StartsWith("{}"))
                {
                    ApplyExtension(obj, p, v, ctx, a);
                    return;
                }
                if (v.StartsWith("{}")) v = v.Substring(2);
                if (!p.CanWrite) throw Fail(a, p.Name + " of " + obj.GetType().FullName + " cannot be set");
                if (p.PropertyType == typeof(Type) && v.Contains(':'))
                {
                    // A type with its xmlns prefix, e.g. TargetType="c1grid:DataGridCellPresenter".
                    string[] q = v.Split(':');
                    XNamespace ns = a.Parent.GetNamespaceOfPrefix(q[0]);
                    if (ns == null) throw Fail(a, "Unknown xmlns prefix " + q[0]);
                    p.SetValue(obj, ResolveType(ns + q[1], ctx.Root, a));
                    return;
                }
                p.SetValue(obj, ConvertValue(v, p.PropertyType));
            }
            catch (XamlParseException) { throw; }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                throw Fail(a, "Cannot set " + name + "=\"" + a.Value + "\" on " + obj.GetType().FullName + ": " + e.Message, e);
            }
        }

        private static void ApplyExtension(object obj, PropertyInfo p, string text, Context ctx, XObject at)
        {
            string body = text.Trim().TrimStart('{').TrimEnd('}').Trim();
            int sp = body.IndexOf(' ');
            string kind = sp < 0 ? body : body.Substring(0, sp);
            string arg = sp < 0 ? "" : body.Substring(sp + 1).Trim();
            switch (kind)
            {
                case "Binding":
                    Binding b = ParseBinding(arg);
                    if (typeof(Binding).IsAssignableFrom(p.PropertyType)) { p.SetValue(obj, b); return; }
                    FrameworkElement fe = obj as FrameworkElement;
                    if (fe != null) { fe.SetBinding(DependencyProperty.ForClr(obj.GetType(), p.Name), b); return; }
                    throw Fail(at, "A binding needs a FrameworkElement target");
                case "StaticResource":
                    p.SetValue(obj, ConvertValue(FindResource(arg, ctx, at), p.PropertyType));
                    return;
                case "x:Null":
                    p.SetValue(obj, null);
                    return;
                // {TemplateBinding ...} is accepted and then dropped in this stub, so the property
                // keeps whatever value it already had. Silverlight instead binds the property to
                // the matching property of the control that the template is applied to.
                case "TemplateBinding":
                    return;
                default:
                    throw Fail(at, "Unknown markup extension " + kind);
            }
        }

        /// <summary>
        /// Only a bare path, Path= and StringFormat= are read in this stub. Any other setting, such
        /// as Mode, Converter, ElementName or Source, is skipped without an error, whereas
        /// Silverlight applies them. For example, "Name, Mode=TwoWay" yields a binding on Name with
        /// the default mode.
        /// </summary>
        private static Binding ParseBinding(string arg)
        {
            Binding b = new Binding();
            foreach (string part in arg.Split(','))
            {
                string s = part.Trim();
                if (s.Length == 0) continue;
                int eq = s.IndexOf('=');
                if (eq < 0) { b.Path = new PropertyPath(s); continue; }
                string key = s.Substring(0, eq).Trim(), value = s.Substring(eq + 1).Trim();
                if (key == "Path") b.Path = new PropertyPath(value);
                else if (key == "StringFormat") b.StringFormat = value.Trim('\'');
            }
            return b;
        }

        private static object FindResource(string key, Context ctx, XObject at)
        {
            foreach (object o in ctx.Stack.Concat(ctx.Outer))
            {
                FrameworkElement fe = o as FrameworkElement;
                if (fe != null && fe.HasResources && fe.Resources.Contains(key)) return fe.Resources[key];
                ResourceDictionary rd = o as ResourceDictionary;
                if (rd != null && rd.Contains(key)) return rd[key];
            }
            if (Application.Current.Resources.Contains(key)) return Application.Current.Resources[key];
            throw Fail(at, "Cannot find the resource " + key);
        }

        private static void SetAttached(object obj, XName name, string value, Context ctx, XObject at)
        {
            string[] parts = name.LocalName.Split('.');
            Type owner = TryResolveType(XName.Get(parts[0], name.NamespaceName), ctx.Root);
            // If the owner type of an attached attribute such as "Foo.Bar" cannot be resolved,
            // this stub skips the attribute silently. Silverlight instead reports an unknown type
            // with a XamlParseException.
            if (owner == null) return;
            if (owner.IsInstanceOfType(obj))
            {
                PropertyInfo p = FindProperty(obj.GetType(), parts[1]);
                if (p != null && p.CanWrite) { p.SetValue(obj, ConvertValue(value, p.PropertyType)); return; }
            }
            MethodInfo set = owner.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(m => m.Name == "Set" + parts[1] && m.GetParameters().Length == 2 && m.GetParameters()[0].ParameterType.IsInstanceOfType(obj));
            if (set == null) return;                                             // an attached property nothing reads
            // Only {StaticResource key} is resolved in an attached attribute's value here. Any
            // other markup extension, {Binding ...} included, reaches ConvertValue as plain text,
            // whereas Silverlight evaluates it.
            object v = value.StartsWith("{StaticResource") ? FindResource(value.Trim('{', '}').Substring("StaticResource".Length).Trim(), ctx, at) : value;
            set.Invoke(null, new[] { obj, ConvertValue(v, set.GetParameters()[1].ParameterType) });
        }

        private static void Subscribe(object obj, EventInfo ev, string method, object root, XObject at)
        {
            MethodInfo m = null;
            for (Type t = root.GetType(); t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == method && Delegate.CreateDelegate(ev.EventHandlerType, root, x, false) != null);
            if (m == null) throw Fail(at, root.GetType().FullName + " has no method " + method + " that fits the event " + ev.Name);
            ev.AddEventHandler(obj, Delegate.CreateDelegate(ev.EventHandlerType, root, m));
        }

        private static void SetPropertyElement(object obj, XElement el, Context ctx)
        {
            string[] parts = el.Name.LocalName.Split('.');
            PropertyInfo p = FindProperty(obj.GetType(), parts[1]);
            List<XElement> children = el.Elements().ToList();
            if (p == null)
            {
                // An attached property in element form: the owner's static setter takes the first child.
                Type owner = TryResolveType(XName.Get(parts[0], el.Name.NamespaceName), ctx.Root);
                MethodInfo set = owner == null ? null : owner.GetMethod("Set" + parts[1], BindingFlags.Public | BindingFlags.Static);
                if (set == null) return;
                object v = children.Count > 0 ? Build(children[0], ctx, null) : el.Value.Trim();
                set.Invoke(null, new[] { obj, ConvertValue(v, set.GetParameters()[1].ParameterType) });
                return;
            }
            object current = p.GetIndexParameters().Length == 0 && p.CanRead ? p.GetValue(obj) : null;
            ResourceDictionary rd = current as ResourceDictionary;
            if (rd != null)
            {
                foreach (XElement c in children) AddResource(rd, c, ctx);
                return;
            }
            IList list = current as IList;
            if (list != null)
            {
                List<object> built = children.Select(c => Build(c, ctx, null)).ToList();
                if (p.CanWrite && built.Count == 1 && p.PropertyType.IsInstanceOfType(built[0])) p.SetValue(obj, built[0]);
                else foreach (object b in built) list.Add(b);
                return;
            }
            object single = children.Count > 0 ? Build(children[0], ctx, null) : el.Value.Trim();
            try { p.SetValue(obj, ConvertValue(single, p.PropertyType)); }
            catch (Exception e) { throw Fail(el, "Cannot set " + p.Name + " on " + obj.GetType().FullName, e is TargetInvocationException ? e.InnerException : e); }
        }

        private static void AddResource(ResourceDictionary rd, XElement c, Context ctx)
        {
            string key = KeyOf(c);
            object value = Build(c, ctx, null);
            if (key == null) throw Fail(c, "A resource needs x:Key or x:Name");
            rd[key] = value;
        }

        private static void AddContent(object obj, object value, XObject at, Context ctx)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                ContentPropertyAttribute cp = t.GetCustomAttribute<ContentPropertyAttribute>(false);
                if (cp == null) continue;
                PropertyInfo p = t.GetProperty(cp.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) ?? FindProperty(t, cp.Name);
                IList list = p.CanRead ? p.GetValue(obj) as IList : null;
                try
                {
                    if (list != null && (!p.CanWrite || !p.PropertyType.IsInstanceOfType(value))) list.Add(value);
                    else p.SetValue(obj, ConvertValue(value, p.PropertyType));
                }
                catch (Exception e)
                {
                    throw Fail(at, "Cannot put " + value.GetType().Name + " into " + obj.GetType().FullName + "." + p.Name, e is TargetInvocationException ? e.InnerException : e);
                }
                return;
            }
            IList l = obj as IList;
            if (l != null) { l.Add(value); return; }
            throw Fail(at, obj.GetType().FullName + " takes no content");
        }

        // ---- types and properties ----

        internal static Type FindDefaultType(string name)
        {
            if (defaultTypes == null)
            {
                Dictionary<string, Type> d = new Dictionary<string, Type>();
                foreach (Type t in typeof(Xaml).Assembly.GetExportedTypes())
                    if (Array.IndexOf(DefaultNamespaces, t.Namespace) >= 0 && !d.ContainsKey(t.Name)) d[t.Name] = t;
                defaultTypes = d;
            }
            Type found;
            return defaultTypes.TryGetValue(name, out found) ? found : null;
        }

        private static Type ResolveType(XName name, object root, XObject at)
        {
            Type t = TryResolveType(name, root);
            if (t == null) throw Fail(at, "Unknown type " + name.LocalName + " in " + name.NamespaceName);
            return t;
        }

        private static Type TryResolveType(XName name, object root)
        {
            string ns = name.NamespaceName;
            if (!ns.StartsWith(ClrPrefix)) return FindDefaultType(name.LocalName);
            string clrNs = ns.Substring(ClrPrefix.Length).Split(';')[0].Trim();
            string full = clrNs + "." + name.LocalName;
            Type found;
            lock (clrTypes)
            {
                if (clrTypes.TryGetValue(full, out found)) return found;
                List<Assembly> candidates = new List<Assembly>();
                if (root != null) candidates.Add(root.GetType().Assembly);
                candidates.AddRange(AppDomain.CurrentDomain.GetAssemblies());
                foreach (Assembly a in candidates)
                {
                    found = a.GetType(full, false);
                    if (found != null) break;
                }
                if (found == null && root != null)
                {
                    foreach (AssemblyName an in root.GetType().Assembly.GetReferencedAssemblies())
                    {
                        try { found = Assembly.Load(an).GetType(full, false); }
                        catch (IOException) { }
                        if (found != null) break;
                    }
                }
                if (found != null) clrTypes[full] = found;
            }
            return found;
        }

        /// <summary>The most derived public instance property of that name (hidden ones are passed over).</summary>
        internal static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetIndexParameters().Length == 0);
                if (p != null) return p;
            }
            return null;
        }

        private static EventInfo FindEvent(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                EventInfo e = t.GetEvent(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (e != null) return e;
            }
            return null;
        }

        // ---- values ----

        /// <summary>Converts a XAML string (or any value) to the given property type.</summary>
        internal static object ConvertValue(object value, Type type)
        {
            if (value == null) return null;
            if (type.IsInstanceOfType(value)) return value;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            string s = value as string;
            if (s == null)
            {
                if (t == typeof(string)) return value.ToString();
                if (t.IsEnum) return Enum.ToObject(t, value);
                if (value is IConvertible && t.IsPrimitive) return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
                return value;
            }
            s = s.Trim();
            CultureInfo inv = CultureInfo.InvariantCulture;
            if (t == typeof(object)) return value;
            if (t.IsEnum) return Enum.Parse(t, s, true);
            if (t == typeof(double))
            {
                if (s == "Auto") return double.NaN;
                return double.Parse(s, NumberStyles.Float, inv);
            }
            if (t == typeof(bool)) return bool.Parse(s);
            if (t.IsPrimitive || t == typeof(decimal)) return Convert.ChangeType(s, t, inv);
            if (t == typeof(Thickness))
            {
                double[] n = Numbers(s);
                if (n.Length == 1) return new Thickness(n[0]);
                if (n.Length == 2) return new Thickness(n[0], n[1], n[0], n[1]);
                if (n.Length == 4) return new Thickness(n[0], n[1], n[2], n[3]);
                throw new FormatException("Not a thickness: " + s);
            }
            if (t == typeof(CornerRadius))
            {
                double[] n = Numbers(s);
                if (n.Length == 1) return new CornerRadius(n[0]);
                if (n.Length == 4) return new CornerRadius(n[0], n[1], n[2], n[3]);
                throw new FormatException("Not a corner radius: " + s);
            }
            if (t == typeof(GridLength))
            {
                if (string.Equals(s, "Auto", StringComparison.OrdinalIgnoreCase)) return GridLength.Auto;
                if (s.EndsWith("*")) return new GridLength(s == "*" ? 1 : double.Parse(s.TrimEnd('*'), inv), GridUnitType.Star);
                return new GridLength(double.Parse(s, inv));
            }
            if (t == typeof(Color)) return ParseColor(s);
            if (t.IsAssignableFrom(typeof(SolidColorBrush))) return new SolidColorBrush(ParseColor(s));
            if (t == typeof(FontWeight)) return StaticByName(typeof(FontWeights), s);
            if (t == typeof(FontFamily)) return new FontFamily(s);
            if (t == typeof(Cursor)) return StaticByName(typeof(Cursors), s);
            if (t.IsAssignableFrom(typeof(BitmapImage))) return new BitmapImage(new Uri(s, UriKind.RelativeOrAbsolute));
            if (t == typeof(Uri)) return new Uri(s, UriKind.RelativeOrAbsolute);
            if (t == typeof(TimeSpan)) return TimeSpan.Parse(s, inv);
            if (t == typeof(Duration)) return s == "Automatic" ? Duration.Automatic : new Duration(TimeSpan.Parse(s, inv));
            if (t == typeof(KeyTime)) return KeyTime.FromTimeSpan(TimeSpan.Parse(s, inv));
            if (t == typeof(Point)) { double[] n = Numbers(s); return new Point(n[0], n[1]); }
            if (t == typeof(PropertyPath)) return new PropertyPath(s);
            if (t == typeof(Type)) return FindDefaultType(s);
            MethodInfo parse = t.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
            if (parse != null) return parse.Invoke(null, new object[] { s });
            ConstructorInfo ctor = t.GetConstructor(new[] { typeof(string) });
            if (ctor != null) return ctor.Invoke(new object[] { s });
            TypeConverter tc = TypeDescriptor.GetConverter(t);
            if (tc != null && tc.CanConvertFrom(typeof(string))) return tc.ConvertFromInvariantString(s);
            throw new FormatException("Cannot convert \"" + s + "\" to " + t.FullName);
        }

        private static double[] Numbers(string s)
        {
            return s.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => double.Parse(x, NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
        }

        private static object StaticByName(Type holder, string name)
        {
            PropertyInfo p = holder.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
            if (p == null) throw new FormatException("Unknown " + holder.Name + " value " + name);
            return p.GetValue(null);
        }

        private static Color ParseColor(string s)
        {
            if (s.StartsWith("#"))
            {
                string h = s.Substring(1);
                if (h.Length == 3 || h.Length == 4) h = string.Concat(h.Select(c => new string(c, 2)));
                if (h.Length == 6) h = "FF" + h;
                if (h.Length != 8) throw new FormatException("Not a colour: " + s);
                uint v = uint.Parse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                return Color.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }
            return (Color)StaticByName(typeof(Colors), s);
        }
    }
}
