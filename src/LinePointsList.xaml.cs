/*
 * Shows the line points for one table and point ID in a paged grid sized to the main view. Once
 * loaded, it asks the patrol WCF service for the points and binds the returned list when the call
 * succeeds. A loading indicator is shown until then. Each row's locate link zooms the map in and
 * adds a red marker on the trace layer. It also pans to the point after the zoom's extent change
 * and closes the hosting popup box. The feedback link opens the feedback detail for that row's
 * point.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Data;
using C1.Silverlight;
using C1.Silverlight.DataGrid;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.Symbols;
using GDev.PopupBox;
using MapGISClientControl;
using K9PatrolManage.PatrolServices;
using System.ServiceModel;
namespace K9PatrolManage
{
    public partial class LinePointsList : UserControl
    {
        /// <summary>
        /// Starting page size, replaced by a value computed from the grid height once data arrives.
        /// </summary>
        private int PageSize = 27;
        private string tableName;
        private int pointID;
        /// <summary>
        /// Set by the locate click and read later by drawMap_PointExtentChanged, which runs after
        /// the zoom has finished changing the extent.
        /// </summary>
        private MapPoint location = null;
        public LinePointsList(string tableName, int pointID)
        {
            this.InitializeComponent();
            this.tableName = tableName;
            this.pointID = pointID;
            // The indicator stays up until the completion handler hides it, on success or failure.
            pmLoad.CloseTip();
            pmLoad.Show();
            this.Loaded += new RoutedEventHandler(LinePointsList_Loaded);
        }

        private void LinePointsList_Loaded(object sender, RoutedEventArgs e)
        {
            // Grid size follows the view manager, e.g. a view 870 high gives a grid 700 high.
            _dataGrid.Height = MapGISClientControl.BaseToolBar.BaseViewManager.ActualHeight - 170;
            _dataGrid.Width = MapGISClientControl.BaseToolBar.BaseViewManager.ActualWidth - 150;
            PatrolServiceClient patrolService = MapGISClientControl.WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(SessionManage.Session.PatrolServerURL + "/PatrolService.svc"));
            patrolService.GetLinePointsAsync(this.tableName, this.pointID);
            // The service address is built from the session's patrol server URL plus
            // "/PatrolService.svc".
            patrolService.GetLinePointsCompleted += new EventHandler<GetLinePointsCompletedEventArgs>(patrolService_GetLinePointsCompleted);
        }

        private void patrolService_GetLinePointsCompleted(object sender, GetLinePointsCompletedEventArgs e)
        {
            try
            {
                // A non-success result or an empty list leaves the grid unbound; the indicator is
                // hidden with no message.
                if (e.Result == ErrorMsg.Success)
                {
                    if (e.linePoints.Count > 0)
                    {
                        PagedCollectionView view = new PagedCollectionView(e.linePoints);
                        // Roughly 25 px per row, minus one row, e.g. height 700 gives round(28) -
                        // 1 = 27 rows per page; at least one.
                        PageSize = Math.Max(1, Convert.ToInt32(Math.Round(_dataGrid.Height / 25)) - 1);
                        view.PageSize = PageSize;
                        _dataGrid.ItemsSource = view;
                        _dataPager.Source = view;
                    }
                }
                pmLoad.Hide();
            }
            catch
            {
                // Reached when reading the result or binding throws, for example when the service
                // call failed and e.Result cannot be read.
                pmLoad.Hide();
                C1.Silverlight.C1MessageBox.Show("到位点查询异常，请检查服务配置！");
            }
            
        }

        /// <summary>
        /// 定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyplkbtnLocate_Click(object sender, RoutedEventArgs e)
        {
            DataGridCell cell = this._dataGrid.GetCellFromFrameworkElement(sender as HyperlinkButton);
            LinePoint point = cell.Row.DataItem as LinePoint;
            // The row's coordinates are cast to double for the map point.
            location = new MapPoint((double)point.CoordernateX, (double)point.CoordernateY);

            //当距离太远时，Pan会出问题
            MapGISClientControl.BaseToolBar.DrawMap.ZoomToResolution(MapGISClientControl.BaseToolBar.DrawMap.Resolution/2);
            // Panning is deferred until the zoom raises ExtentChanged, so it starts from the new
            // resolution.
            MapGISClientControl.BaseToolBar.DrawMap.ExtentChanged += new EventHandler<ExtentEventArgs>(drawMap_PointExtentChanged);

            SimpleMarkerSymbol symbol = new SimpleMarkerSymbol();
            symbol.Color = new SolidColorBrush(Colors.Red);
            // Each locate click adds another red marker to "patrolTraceLayer"; earlier markers are
            // not removed.
            Graphic graphic = new Graphic() { Geometry = location,Symbol=symbol};
            (MapGISClientControl.BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(graphic);
        
            (this.Tag as BoxPage).Close();
        }

        void drawMap_PointExtentChanged(object sender, ExtentEventArgs e)
        {
           // Centres the map on the point stored by the last locate click.
           BaseToolBar.DrawMap.PanTo(location);

           // Unsubscribing makes the pan run once per locate click. A new delegate over the same
           // method and target compares equal, so removal works.
           BaseToolBar.DrawMap.ExtentChanged -= new EventHandler<ExtentEventArgs>(drawMap_PointExtentChanged);
        }

        /// <summary>
        /// 反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyplkbtnFeedBack_Click(object sender, RoutedEventArgs e)
        {
            DataGridCell cell = this._dataGrid.GetCellFromFrameworkElement(sender as HyperlinkButton);
            LinePoint point = cell.Row.DataItem as LinePoint;

            // Opens the feedback detail for this row's point ID from the same table.
            FeedBackDetail feedBackDetail = new FeedBackDetail(tableName, point.ID, false);
            BaseToolBar.BaseViewManager.OpenModalPopupBox1(feedBackDetail, "反馈详情", true, MapGISClientControl.PopupBoxEffect.FlyDown, 600, 640);
        }

        /// <summary>
        /// 将string类型转换为MapPoint类型
        /// </summary>
        /// <param name="pointStr"></param>
        /// <returns></returns>
        private static MapPoint StringToMapPoint(string pointStr)
        {
            // Returns a default MapPoint when the text is empty, has no comma, or starts with a
            // comma. Otherwise it parses the parts before and after the first comma, e.g.
            // "12.5,30" gives (12.5, 30).
            MapPoint point = new MapPoint();
            if (!string.IsNullOrEmpty(pointStr) && pointStr.IndexOf(',') > 0)
            {
                point = new MapPoint(Convert.ToDouble(pointStr.Split(',')[0]), Convert.ToDouble(pointStr.Split(',')[1]));
            }
            return point;
        }
    }
}
