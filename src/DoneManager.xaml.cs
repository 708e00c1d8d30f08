/*
 * Shows a user's completed events in a data grid, and lets the user open an event's detail, export
 * the list to Excel or locate an event on the shared map. Start wraps the given EventMan in a
 * BaseEventManager, subscribes to the completion of GetAllDoneEventsAsync and sends the first
 * request. The completion handler hides the loading indicator and hands the results to the manager
 * for binding. Row buttons find their DoneEvent through the grid cell that hosts them. Locating
 * parses the event position, centres and marks the map, then closes the hosting popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Zondy.MapGIS.CIVClient.Geometry;
using MapGISClientControl;
using Zondy.MapGIS.CIVClient.Symbols;
using Zondy.MapGIS.CIVClient;
using GDev.PopupBox;
using System.Windows.Data;
using K9PatrolManage.EventService;
using PanelManage;
namespace K9PatrolManage
{
    public partial class DoneManager : UserControl
    {
        /// <summary>
        /// Backing field for CurrentCenter. locationDetail_Click sets it and DrawMap_ExtentChanged
        /// reads it later, so it carries the target point across the zoom.
        /// </summary>
        private MapPoint mapCurrentCenter;

        public MapPoint CurrentCenter
        {
            get { return mapCurrentCenter; }
            set { mapCurrentCenter = value; }
        }
        #region 字段
        private BaseEventManager bem = null;
        #endregion

        #region 方法

        #region 初始化
        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="man"></param>
        public void Start(EventMan man)
        {
            // Only the first call initializes, so InitializeComponent runs and the completion
            // handler is attached exactly once; later calls do nothing.
            if (bem == null)
            {
                bem = new BaseEventManager(man, requestData);
                InitializeComponent();
                doneLoading.CloseTip();
                bem.Esc.GetAllDoneEventsCompleted += (sender, e) =>
                {
                    doneLoading.Hide();
                    bem.BindData(e.Result, dgDone, dpDone);
                };
                // The handler is attached before this first request, so its completion is handled.
                requestData();
            }
        }
        #endregion

        #region 请求数据
        /// <summary>
        /// 请求数据
        /// </summary>
        private void requestData()
        {
            // Requests the done events for the manager's EventMan by ManID. The
            // GetAllDoneEventsCompleted handler set up in Start receives the result and hides the
            // loading indicator shown here.
            bem.Esc.GetAllDoneEventsAsync(bem.Man.ManID);
            doneLoading.Show();
        }
        #endregion
        protected void hyplkbtnDetail_Click(object sender, RoutedEventArgs e)
        {
            var cell = dgDone.GetCellFromFrameworkElement(sender as HyperlinkButton);
            bem.ShowDetail((cell.Row.DataItem as DoneEvent).CaseNo.ToString());
        }

        private void lnkRollback_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        public void Export()
        {
            // Uses the full source list behind the PagedCollectionView, so the export covers every
            // row and not only the visible page. It requires ItemsSource to be a
            // PagedCollectionView over a List<DoneEvent>.
            List<DoneEvent> list = (dgDone.ItemsSource as PagedCollectionView).SourceCollection as List<DoneEvent>;
            IList<IDictionary> dics = new List<IDictionary>();
            foreach (DoneEvent item in list)
            {
                // Builds one dictionary per event, keyed by the Chinese column headings that
                // Utility.ExportExcel receives.
                Dictionary<string, string> d = new Dictionary<string, string>();
                d.Add("案件类型", item.CaseType);
                d.Add("案件名称", item.CaseName);
                d.Add("案件编号", item.CaseNo);
                d.Add("已办节点", item.NowDing);
                d.Add("归档日期", item.UnderDate);
                d.Add("前承办人", item.PreMan);
                d.Add("后承办人", item.SentTo);
                d.Add("后节点名称", item.NextNodeName);
                dics.Add(d);
            }
            Utility.ExportExcel(dics);
        }

        

        private void locationDetail_Click(object sender, RoutedEventArgs e)
        {
            var cell = dgDone.GetCellFromFrameworkElement(sender as HyperlinkButton);
            string postion = (cell.Row.DataItem as DoneEvent).EventPosition;
            string caseName = (cell.Row.DataItem as DoneEvent).CaseName;
            double posNumber;
            // The position is valid only if it contains a comma and its first two comma-separated
            // parts both parse as doubles. For example, "112.5,30.2" passes and gives x 112.5 and
            // y 30.2, while "112.5" or "abc,30" show the message. posNumber only receives the
            // parse output.
            if (postion.IndexOf(",") < 0 || !double.TryParse(postion.Split(',')[0], out posNumber) || !double.TryParse(postion.Split(',')[1], out posNumber))
            {
                C1.Silverlight.C1MessageBox.Show("坐标无效，无法定位！");
            }
            else
            {
                CurrentCenter = new MapPoint(Convert.ToDouble(postion.Split(',')[0]), Convert.ToDouble(postion.Split(',')[1]));
                // Zooms in to half the current resolution, then attaches a handler so that the
                // next extent change pans the map to CurrentCenter.
                BaseToolBar.DrawMap.ZoomToResolution(BaseToolBar.DrawMap.Resolution / 2);
                BaseToolBar.DrawMap.ExtentChanged += new EventHandler<ExtentEventArgs>(DrawMap_ExtentChanged);
                SimpleMarkerSymbol pointSymbol = new SimpleMarkerSymbol() 
                {
                    Color = new SolidColorBrush(Colors.Red)
                };
                // The red marker and the case-name label built below share the same point and both
                // go on the "patrolTraceLayer" graphics layer.
                Graphic point = new Graphic() 
                {
                    Geometry = CurrentCenter,
                    Symbol = pointSymbol
                };
                (BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(point);

                TextSymbol titleSymbol = new TextSymbol() 
                {
                    FontFamily = new FontFamily("Verdana"),
                    Foreground = new SolidColorBrush(Colors.Red),
                    FontSize = 10,
                    Text = caseName
                };
                // After the label is added, the enclosing BoxPage is closed. It is reached through
                // the parent chain of tab item, tab control, grid and user control, and its Tag.
                Graphic title = new Graphic() { Geometry = CurrentCenter, Symbol = titleSymbol };
                (BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(title);
                (((((this.Parent as C1.Silverlight.C1TabItem).Parent as C1.Silverlight.C1TabControl).Parent as Grid).Parent as UserControl).Tag as BoxPage).Close();
            }
        }

        void DrawMap_ExtentChanged(object sender, ExtentEventArgs e)
        {
            // Runs once after the zoom: it pans to the stored point and then detaches itself.
            // Detaching with a new delegate works because delegates for the same method and target
            // compare equal.
            BaseToolBar.DrawMap.PanTo(CurrentCenter);
            BaseToolBar.DrawMap.ExtentChanged -= new EventHandler<ExtentEventArgs>(DrawMap_ExtentChanged);
        }
    }
}
