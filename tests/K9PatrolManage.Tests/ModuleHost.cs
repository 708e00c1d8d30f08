using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using GDev.PopupBox;
using MapGISClientControl;
using SessionManage;
using Xunit;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Geometry;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace K9PatrolManage.Tests
{
    /// <summary>What the GIS host does for the module's screens, and the user's view of the open windows.</summary>
    public static class ModuleHost
    {
        /// <summary>The host's part: session, map with its graphics layers, view manager, scale bar.</summary>
        public static void Setup(PatrolServerFixture server)
        {
            Session.PatrolServerURL = server.PatrolServerUrl;
            Session.MapServiceUrl = server.PatrolServerUrl + "/MapService";
            Session.UserInfo = new User { UserID = 1, TrueName = "系统管理员", IsAdmin = true, DepartName = "巡检一队", GroupCode = 1 };
            Map map = new Map { Width = 800, Height = 600 };
            foreach (string id in new[] { "patrolTraceLayer", "patrolTimeLayer", "drawLayer" })
                map.Layers.Add(new GraphicsLayer { ID = id });
            map.Extent = new Envelope(0, 1000, 4000, 4000);
            map.Layers.Insert(0, new MapGISDynamicMapServiceLayer { ID = "MapService", Layers = ServiceLayers(Session.MapServiceUrl) });
            Session.CurrentThemes = new List<string> { "/Resource/Themes/Default/" };
            BaseToolBar.DrawMap = map;
            BaseToolBar.BaseViewManager = new ViewManager(map) { Width = 1000, Height = 700 };
            BaseToolBar.BaseScaleBar = new ScaleBar(map);
            LocatePatrolMen.PatrolMenInterval = 60;
            Application.LoadComponent(Application.Current.Resources, new Uri("/K9PatrolManage.Tests;component/Theme.xaml", UriKind.Relative));   // the start's theme
        }

        /// <summary>The map service's layers as the host lists them: those of IDs 0-15 that describe themselves, all visible.</summary>
        static LayerInfo[] ServiceLayers(string mapServiceUrl)
        {
            List<LayerInfo> layers = new List<LayerInfo>();
            using (HttpClient http = new HttpClient())
                for (int id = 0; id < 16; id++)
                {
                    byte[] json = http.GetByteArrayAsync(mapServiceUrl + "/" + id + "?f=json").GetAwaiter().GetResult();
                    FeatureLayer layer = (FeatureLayer)new DataContractJsonSerializer(typeof(FeatureLayer)).ReadObject(new MemoryStream(json));
                    if (!string.IsNullOrEmpty(layer.Name)) layers.Add(new LayerInfo { ID = id, Name = layer.Name, DefaultVisibility = true });
                }
            return layers.ToArray();
        }

        /// <summary>The host's part, with no message box shown yet.</summary>
        public static void Start(PatrolServerFixture server)
        {
            Setup(server);
            System.Windows.MessageBox.LastMessage = null;
        }

        /// <summary>Calls the server through the module's proxy, made as the module makes it, running the dispatcher until the reply.</summary>
        public static T Server<T>(Action<PatrolServices.PatrolServiceClient, TaskCompletionSource<T>> call)
        {
            TaskCompletionSource<T> reply = new TaskCompletionSource<T>();
            call(WcfServiceClientFactory<PatrolServices.PatrolServiceClient, PatrolServices.IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc")), reply);
            WaitUntil(() => reply.Task.IsCompleted, "server reply");
            return reply.Task.Result;
        }

        /// <summary>Runs the dispatcher until the condition holds (at most 20 s).</summary>
        public static void WaitUntil(Func<bool> condition, string what)
        {
            Assert.True(Dispatcher.RunUntil(condition, TimeSpan.FromSeconds(20)), what);
        }

        /// <summary>Runs the dispatcher until a message box shows the text.</summary>
        public static void WaitForMessage(string message)
        {
            Dispatcher.RunUntil(() => System.Windows.MessageBox.LastMessage == message, TimeSpan.FromSeconds(20));
            Assert.Equal(message, System.Windows.MessageBox.LastMessage);
        }

        /// <summary>Runs what is queued on the dispatcher now (e.g. a message box's answer, the next step after the layout pass).</summary>
        public static void RunQueued(string what)
        {
            bool ran = false;
            Dispatcher.CurrentDispatcher.BeginInvoke(() => ran = true);
            WaitUntil(() => ran, what);
        }

        public static T Find<T>(DependencyObject root, Func<T, bool> match) where T : DependencyObject
        {
            T self = root as T;
            if (self != null && match(self)) return self;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
            {
                T found = Find(VisualTreeHelper.GetChild(root, i), match);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The first element that matches in the open windows, the oldest window first (or the newest first).</summary>
        public static T FindShown<T>(Func<T, bool> match, bool newestFirst = false) where T : DependencyObject
        {
            return (newestFirst ? OpenWindows.All.Reverse() : OpenWindows.All).Select(w => Find(w, match)).FirstOrDefault(e => e != null);
        }

        /// <summary>The element of that name in the open windows, the newest window first.</summary>
        public static T Named<T>(string name) where T : FrameworkElement
        {
            return FindShown<T>(e => e.Name == name, true);
        }

        public static T Named<T>(DependencyObject root, string name) where T : FrameworkElement
        {
            return Find<T>(root, e => e.Name == name);
        }

        /// <summary>Clicks the first button (or named element) found in the open windows, then waits for another window to open.</summary>
        public static void ClickOpens(string contentOrName)
        {
            List<UIElement> open = OpenWindows.All.ToList();
            FindShown<FrameworkElement>(e => e.Name == contentOrName || (e is ButtonBase && Equals(((ButtonBase)e).Content, contentOrName))).UserClick();
            WaitUntil(() => OpenWindows.All.Except(open).Any(), contentOrName);
        }

        public static void CloseAll()
        {
            foreach (UIElement w in OpenWindows.All.ToList())
            {
                if (w is BoxPage) ((BoxPage)w).Close();
                else if (w is C1.Silverlight.C1Window) ((C1.Silverlight.C1Window)w).Close();
                else if (w is ChildWindow) ((ChildWindow)w).Close();
                else if (w is PanelManage.ContentWindow) ((PanelManage.ContentWindow)w).IsOpen = false;
            }
        }
    }
}
