/*
 * Lists the current user's in-progress events in the dgDoing grid and lets each row open a detail
 * view or be located on the shared map. Nothing is built until Start runs: it creates bem,
 * initializes the XAML and issues the first asynchronous request, whose completion handler fills
 * dgDoing and dpDoing. locationDetail_Click draws a marker and label at the event's coordinates
 * and zooms in. Through the CurrentCenter field, the one-shot DrawMap_ExtentChanged handler then
 * pans to that point once the zoom changes the extent. Export turns the grid's source rows into
 * dictionaries for an Excel export.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.Generic;
using MapGISClientControl;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.Symbols;
using K9PatrolManage.EventService;
using System.Windows.Media;

namespace K9PatrolManage
{
    public partial class DoingManager : UserControl
    {
        private BaseEventManager bem = null;
        /// <summary>
        /// Shared between locationDetail_Click, which sets it, and DrawMap_ExtentChanged, which
        /// pans to it after the zoom.
        /// </summary>
        Zondy.MapGIS.CIVClient.Geometry.MapPoint CurrentCenter = new Zondy.MapGIS.CIVClient.Geometry.MapPoint();
        public DoingManager()
        {

        }
        public void Start(EventMan man)
        {
            // Only the first call does anything; later calls, even with a different man, are
            // ignored, so the grid keeps the first user's data.
            if (bem == null)
            {
                bem = new BaseEventManager(man, requestData);
                // InitializeComponent runs here rather than in the constructor, so dgDoing,
                // dpDoing and doingLoading exist only after Start.
                InitializeComponent();
                this.doingLoading.CloseTip();
                // Subscribed before requestData so the first reply is not missed.
                bem.Esc.GetAllDoingEventsCompleted += (sender, e) =>
                    {
                        this.doingLoading.Hide();
                        bem.BindData(e.Result, this.dgDoing, this.dpDoing);
                    };
                requestData();
            }
        }

        //查看详情
        protected void hyplkbtnDetail_Click(object sender, RoutedEventArgs e)
        {
            // Maps the clicked hyperlink back to its grid cell so the row's DoneEvent can be read.
            var dc = this.dgDoing.GetCellFromFrameworkElement(sender as HyperlinkButton);
            bem.ShowDetail((dc.Row.DataItem as DoneEvent).CaseNo.ToString());
        }

        #region 委托



        private void requestData()
        {
            // An empty ManID sends 0; otherwise it must be numeric, e.g. "17" sends 17, and a
            // non-numeric ID makes Convert.ToInt32 throw.
            bem.Esc.GetAllDoingEventsAsync(string.IsNullOrEmpty(bem.Man.ManID) ? 0 : Convert.ToInt32(bem.Man.ManID));
            doingLoading.Show();
        }
        #endregion "委托"

        //excel导出
        public void Export()
        {
            // Reads SourceCollection, the list behind the paged view, so every row is exported,
            // not just the visible page.
            var datas = (((this.dgDoing.ItemsSource as PagedCollectionView).SourceCollection as List<DoneEvent>));
            List<System.Collections.IDictionary> dics = new List<System.Collections.IDictionary>();
            foreach (var item in datas)
            {
                // Each row becomes one dictionary with the same nine keys in a fixed insertion
                // order.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("状态", item.CaseState);
                dic.Add("案件类型", item.CaseType);
                dic.Add("案件名称", item.CaseName);
                dic.Add("案件编号", item.CaseNo);
                dic.Add("已办节点", item.NowDing);
                dic.Add("承办日期", item.UnderDate);
                dic.Add("前承办人", item.PreMan);
                dic.Add("后承办人", item.SentTo);
                dic.Add("后节点名称", item.NextNodeName);

                dics.Add(dic);
            }
            MapGISClientControl.Utility.ExportExcel(dics);
        }

        private void locationDetail_Click(object sender, RoutedEventArgs e)
        {
            var dc = this.dgDoing.GetCellFromFrameworkElement(sender as HyperlinkButton);
            string position = (dc.Row.DataItem as DoneEvent).EventPosition;
            string caseName = (dc.Row.DataItem as DoneEvent).CaseName;
            double d;
            // Needs a comma and a numeric first and second part, e.g. "113.2,23.1" gives x 113.2,
            // y 23.1; any part after the second is ignored, and d only serves the checks.
            if (position.IndexOf(",") >= 0 && double.TryParse(position.Split(',')[0], out d) && double.TryParse(position.Split(',')[1], out d))
            {
                CurrentCenter = new Zondy.MapGIS.CIVClient.Geometry.MapPoint(Convert.ToDouble(position.Split(',')[0]), Convert.ToDouble(position.Split(',')[1]));

                // Halving the resolution zooms in one step; the handler subscribed next pans to
                // CurrentCenter once that zoom changes the extent.
                MapGISClientControl.BaseToolBar.DrawMap.ZoomToResolution(MapGISClientControl.BaseToolBar.DrawMap.Resolution / 2);
                MapGISClientControl.BaseToolBar.DrawMap.ExtentChanged += new EventHandler<Zondy.MapGIS.CIVClient.ExtentEventArgs>(DrawMap_ExtentChanged);
                // A red marker and then a red text label with the case name are both added to the
                // "patrolTraceLayer" layer at the same point.
                SimpleMarkerSymbol markerSymbol = new SimpleMarkerSymbol();
                markerSymbol.Color = new SolidColorBrush(Colors.Red);
                Zondy.MapGIS.CIVClient.Graphic graphic = new Zondy.MapGIS.CIVClient.Graphic() { Geometry = CurrentCenter, Symbol = markerSymbol };
                ((MapGISClientControl.BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as Zondy.MapGIS.CIVClient.GraphicsLayer)).Graphics.Add(graphic);

                TextSymbol textsymbol = new TextSymbol() { FontFamily = new FontFamily("Verdana"), Foreground = new SolidColorBrush(Colors.Red), FontSize = 10, Text = caseName };
                ((MapGISClientControl.BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as Zondy.MapGIS.CIVClient.GraphicsLayer)).Graphics.Add(new Zondy.MapGIS.CIVClient.Graphic() { Geometry = CurrentCenter, Symbol = textsymbol });

                //关闭弹出的窗口
                (((((this.Parent as C1.Silverlight.C1TabItem).Parent as C1.Silverlight.C1TabControl).Parent as Grid).Parent as System.Windows.Controls.UserControl).Tag as GDev.PopupBox.BoxPage).Close();
                
            }
            else
            {
                // Invalid coordinates leave the map and the popup untouched.
                C1.Silverlight.C1MessageBox.Show("坐标无效，无法定位！");
            }

        }
        /// <summary>
        /// 定位到地图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DrawMap_ExtentChanged(object sender, Zondy.MapGIS.CIVClient.ExtentEventArgs e)
        {
            MapGISClientControl.BaseToolBar.DrawMap.PanTo(CurrentCenter);
            // Unsubscribing with a new delegate works because delegates compare equal by target
            // and method, so the handler runs once per located event.
            MapGISClientControl.BaseToolBar.DrawMap.ExtentChanged -= new EventHandler<Zondy.MapGIS.CIVClient.ExtentEventArgs>(DrawMap_ExtentChanged);
        }


    }
}
