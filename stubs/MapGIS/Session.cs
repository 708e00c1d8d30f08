// Stand-in for the GIS host's SessionManage.Session: the host's settings and shared state.
namespace SessionManage
{
    public static class Session
    {
        /// <summary>Base address of the module's server, e.g. http://127.0.0.1:5080/patrol.</summary>
        public static string PatrolServerURL { get; set; }
    }
}
