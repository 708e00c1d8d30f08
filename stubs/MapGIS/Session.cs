// Stand-in for the GIS host's SessionManage: Session (the host's settings and the state it shares
// with its modules, set by the host or a test), User (the signed-in user), TraceForm (what kind of
// patrol trace the map shows) and UserFunctionQuery (the signed-in user's rights).
using System.Collections.Generic;
using System.Windows.Controls;

namespace SessionManage
{
    /// <summary>
    /// What kind of patrol trace the map shows. The module sets and reads the states under several
    /// names; names for the same state share a value: no trace (None, Null, Hide), a static trace
    /// (Show, ShowTrace, Single, UnCleared, normalTrace) and a replayed, animated one
    /// (TracePerformance, animationTrace). The value is also sent to the server as a trace type.
    /// </summary>
    public enum TraceForm
    {
        None = 0, Null = 0, Hide = 0,
        Show = 1, ShowTrace = 1, Single = 1, UnCleared = 1, normalTrace = 1,
        TracePerformance = 2, animationTrace = 2,
    }

    /// <summary>The signed-in user.</summary>
    public class User
    {
        public User() { Functions = new List<string>(); }

        public int UserID { get; set; }
        public string TrueName { get; set; }
        public bool IsAdmin { get; set; }
        public string DepartName { get; set; }
        public int GroupCode { get; set; }

        /// <summary>The names of the host functions the user may use (such as 添加巡线计划).</summary>
        public List<string> Functions { get; private set; }
    }

    public static class Session
    {
        static Session()
        {
            PatrolMenShowFlg = new Dictionary<int, bool>();
            CanvasPatrolmen = new Canvas();
            CanvasPatrolAnimation = new Canvas();
            CanvasLinePoint = new Canvas();
            AnimatedPatrolCleared = true;
            PatrolTimeTipCleared = true;
        }

        /// <summary>Base address of the module's server, e.g. http://127.0.0.1:5080/patrol.</summary>
        public static string PatrolServerURL { get; set; }

        /// <summary>Address of the map service; a layer is at MapServiceUrl + "/" + layerId.</summary>
        public static string MapServiceUrl { get; set; }

        public static string CompanyName { get; set; }

        /// <summary>Folders of the current theme's images (the first is used).</summary>
        public static List<string> CurrentThemes { get; set; }

        /// <summary>The signed-in user; null when nobody is signed in.</summary>
        public static User UserInfo { get; set; }

        public static TraceForm PatrolTraceCleared { get; set; }
        public static bool AnimatedPatrolCleared { get; set; }
        public static bool PatrolTimeTipCleared { get; set; }

        /// <summary>Whether each inspector (by ID) is shown on the map.</summary>
        public static Dictionary<int, bool> PatrolMenShowFlg { get; set; }

        /// <summary>The overlays over the map: inspectors, the replay figure, line points.</summary>
        public static Canvas CanvasPatrolmen { get; set; }
        public static Canvas CanvasPatrolAnimation { get; set; }
        public static Canvas CanvasLinePoint { get; set; }
    }

    /// <summary>The signed-in user's rights, from Session.UserInfo.</summary>
    public static class UserFunctionQuery
    {
        public static bool IsAdmin()
        {
            return Session.UserInfo != null && Session.UserInfo.IsAdmin;
        }

        public static bool HasFunction(string functionName)
        {
            return Session.UserInfo != null && Session.UserInfo.Functions.Contains(functionName);
        }
    }
}
