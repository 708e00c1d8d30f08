// Stand-in for Silverlight's System.Windows.Browser (System.Windows.Browser.dll): the hosting page's
// window, whose Navigate keeps the last address and opens nothing, and HttpUtility.
using System.Net;

namespace System.Windows.Browser
{
    public class ScriptObject { }

    public class HtmlObject : ScriptObject { }

    public sealed class HtmlWindow : HtmlObject
    {
        internal HtmlWindow() { }

        /// <summary>The address last navigated to (null before any), and its target frame.</summary>
        public Uri LastAddress { get; private set; }
        public string LastTarget { get; private set; }

        public void Navigate(Uri navigateToUri) { Navigate(navigateToUri, "_self"); }

        public void Navigate(Uri navigateToUri, string target)
        {
            if (navigateToUri == null) throw new ArgumentNullException("navigateToUri");
            LastAddress = navigateToUri;
            LastTarget = target;
        }
    }

    public static class HtmlPage
    {
        private static readonly HtmlWindow window = new HtmlWindow();
        public static HtmlWindow Window { get { return window; } }
        public static bool IsEnabled { get { return true; } }
    }

    public static class HttpUtility
    {
        public static string HtmlEncode(string html) { return WebUtility.HtmlEncode(html); }
        public static string HtmlDecode(string html) { return WebUtility.HtmlDecode(html); }
        public static string UrlEncode(string url) { return WebUtility.UrlEncode(url); }
        public static string UrlDecode(string url) { return WebUtility.UrlDecode(url); }
    }
}
