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

        /// <summary>The address last navigated to (null before any).</summary>
        public Uri LastAddress { get; private set; }

        public void Navigate(Uri navigateToUri, string target)
        {
            if (navigateToUri == null) throw new ArgumentNullException("navigateToUri");
            LastAddress = navigateToUri;
        }
    }

    public static class HtmlPage
    {
        private static readonly HtmlWindow window = new HtmlWindow();
        public static HtmlWindow Window { get { return window; } }
    }

    public static class HttpUtility
    {
        public static string HtmlEncode(string html) { return WebUtility.HtmlEncode(html); }
    }
}
