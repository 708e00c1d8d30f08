/*
 * Compares a line-area patrol plan's route with the patrol man's recorded trace on the shared draw
 * map. On load it builds the patrol service client and asks for the patrol men and the plan types;
 * leaf line-area types fill the plan table box. Choosing a table, optionally with a man, loads
 * that table's plans into a paged grid. Selecting a plan draws its route in blue on the drawLayer,
 * zooms to it and requests its checkpoints, which are drawn with arrival labels. The selection
 * also stores the plan's man and dates, which the show-trace button turns into a time range for
 * PatrolTraceController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K9PatrolManage.PatrolServices;
using SessionManage;
using MapGISClientControl;
using Zondy.MapGIS.CIVClient.Symbols;
using System.Windows.Media;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient;
using C1.Silverlight.DataGrid;
using System.Windows.Data;


namespace K9PatrolManage
{
    public partial class TraceLineComparison : UserControl
    {
        /// <summary>
        /// Handed to PatrolTraceController when a trace is shown; not used otherwise here.
        /// </summary>
        ViewManager viewManager;
        /// <summary>
        /// Created in the Loaded handler, not the constructor, so every query below depends on the
        /// control having loaded.
        /// </summary>
        PatrolServices.PatrolServiceClient patrolService;
        /// <summary>
        /// 巡检计划字典表
        /// </summary>
        List<PatrolServices.PTMTTBL> metaList = new List<PatrolServices.PTMTTBL>();
        /// <summary>
        /// 存储地图的中心点
        /// </summary>
        private Zondy.MapGIS.CIVClient.Geometry.MapPoint CurrentCenter = new Zondy.MapGIS.CIVClient.Geometry.MapPoint();
        /// <summary>
        /// 当前表名
        /// </summary>
        string currentTableName;
        /// <summary>
        /// Patrol man of the last selected plan; it stays 0 until a plan is chosen, and the
        /// show-trace button refuses to run while it is 0.
        /// </summary>
        int manID = 0;
        public TraceLineComparison(ViewManager viewManager)
        {
            this.viewManager = viewManager;
            InitializeComponent();
            // Service setup and both list requests run on Loaded rather than here.
            this.Loaded += TraceLineComparison_Loaded;
        }

        void TraceLineComparison_Loaded(object sender, RoutedEventArgs e)
        {
            patrolService = WcfServiceClientFactory<PatrolServices.PatrolServiceClient, PatrolServices.IPatrolService>.CreateServiceClient(new Uri(SessionManage.Session.PatrolServerURL + "/PatrolService.svc"));
            patrolService.GetPatrolMenCompleted += (s, r) =>
            {
                if (r.patrolmens != null)
                {
                    // Each item keeps its whole PatrolMenMod in Tag so the selection handlers can
                    // read nPTMen_ID; the selection handler is attached only after the items are
                    // in, and only when the reply had a list.
                    r.patrolmens.ForEach(m =>
                    {
                        var item = new ComboBoxItem();
                        item.Content = m.strPTMen_Name;
                        item.Tag = m;
                        cmbMen.Items.Add(item);
                    });
                    ////选择执行人事件
                    cmbMen.SelectionChanged += new SelectionChangedEventHandler(cmbMen_SelectionChanged);
                }
            };
            // The two requests run side by side; their replies may arrive in either order and each
            // fills its own box.
            patrolService.GetPatrolMenAsync();
            GetMetaTypePlans();
        }

        void cmbMen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 is the placeholder, so choosing a man before a plan table queries nothing;
            // the query runs once a table is chosen.
            if (cmbMetaTracePlan.SelectedIndex <= 0)
                return;
            // A selected man narrows the plan query to his ID; a cleared selection (-1) lists
            // every plan in the table.
            if (cmbMen.SelectedIndex >= 0)
            {
                string patrolmanid = (((cmbMen.SelectedItem as ComboBoxItem).Tag as
PatrolMenMod).nPTMen_ID).ToString();
                PatrolServices.PTMTTBL TempMeta = (cmbMetaTracePlan.SelectedItem as ComboBoxItem).Tag as PatrolServices.PTMTTBL;
                QueryPlanByTableName(TempMeta.StrPlanTableName, patrolmanid);
            }
            else
            {
                PatrolServices.PTMTTBL TempMeta = (cmbMetaTracePlan.SelectedItem as ComboBoxItem).Tag as PatrolServices.PTMTTBL;
                QueryPlanByTableName(TempMeta.StrPlanTableName);
            }
        }
        void GetMetaTypePlans()
        {
            patrolService.GetMetaTypePlansAsync();
            patrolService.GetMetaTypePlansCompleted += new EventHandler<GetMetaTypePlansCompletedEventArgs>(patrolService_GetMetaTypePlansCompleted);
        }
        /// <summary>
        /// 获取计划类型完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_GetMetaTypePlansCompleted(object sender, GetMetaTypePlansCompletedEventArgs e)
        {
            try
            {
                // Only a Success reply replaces metaList and refills the box; reading Result of a
                // failed call rethrows its error, which the catch below reports.
                if (e.Result == PatrolServices.ErrorMsg.Success)
                {
                    metaList = e.metaTypePlans;
                    FillTracePlanBox();
                }
            }
            catch 
            {
                C1.Silverlight.C1MessageBox.Show("未查询到巡检计划，请检查服务配置。");
            }
        }
        protected void FillTracePlanBox()
        {
            // A null or empty list leaves the box unchanged and attaches no selection handler.
            if (metaList != null && metaList.Count > 0)
            {
                cmbMetaTracePlan.Items.Clear();
                //默认类型
                ComboBoxItem defaultSelectItem = new ComboBoxItem() { Content = "请选择", Tag = "请选择" };
                // The placeholder at index 0 starts selected; both selection handlers treat index
                // 0 as no table chosen.
                defaultSelectItem.IsSelected = true;
                cmbMetaTracePlan.Items.Add(defaultSelectItem);
                // Only leaf types whose StrAreaType is the line-area text are offered, matching
                // the polyline drawn when a plan is selected.
                var query = from meta in metaList.AsEnumerable()
                 where meta.BHasChildren == false && meta.StrAreaType == "线范围"
                 select meta;
                if (query != null && query.Count() > 0)
                {
                    foreach (PatrolServices.PTMTTBL meta in query)
                    {
                        var item = new ComboBoxItem();
                        // The table name is both the label and, through the Tag, the table later
                        // queried and kept in currentTableName.
                        item.Content = meta.StrPlanTableName;
                        item.Tag = meta;
                        cmbMetaTracePlan.Items.Add(item);
                    }
                }
                //选择巡检计划表
                cmbMetaTracePlan.SelectionChanged += new SelectionChangedEventHandler(cmbMetaTracePlan_SelectionChanged);
            }
        }
        /// <summary>
        /// 选择巡检类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cmbMetaTracePlan_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Mirrors cmbMen_SelectionChanged: whichever box changes, the query uses the current
            // selection of both.
            if (cmbMetaTracePlan.SelectedIndex > 0)
            {
                if (cmbMen.SelectedIndex >= 0)
                {
                    string patrolmanid = (((cmbMen.SelectedItem as ComboBoxItem).Tag as
PatrolMenMod).nPTMen_ID).ToString();
                    // sender is cmbMetaTracePlan, so this reads the same item the other handler
                    // reads directly.
                    PatrolServices.PTMTTBL TempMeta = (((sender as ComboBox).SelectedItem as ComboBoxItem).Tag as PatrolServices.PTMTTBL);
                    QueryPlanByTableName(TempMeta.StrPlanTableName, patrolmanid);
                }
                else
                {
                    PatrolServices.PTMTTBL TempMeta = (((sender as ComboBox).SelectedItem as ComboBoxItem).Tag as PatrolServices.PTMTTBL);
                    QueryPlanByTableName(TempMeta.StrPlanTableName);
                }
            }
        }
        private void QueryPlanByTableName(string TableName)
        {
            // Kept so the checkpoint request for a selected plan reads the same table its plans
            // came from.
            currentTableName = TableName;
            patrolService.GetPlanListFromTableAsync(TableName);
            // Removing first leaves one subscription however many queries are made; removing a
            // handler that was never attached does nothing.
            patrolService.GetPlanListFromTableCompleted -= new EventHandler<GetPlanListFromTableCompletedEventArgs>(patrolService_GetPlanListFromTableCompleted);
            patrolService.GetPlanListFromTableCompleted += new EventHandler<GetPlanListFromTableCompletedEventArgs>(patrolService_GetPlanListFromTableCompleted);
        }
        private void QueryPlanByTableName(string TableName, string patrolmanid)
        {
            currentTableName = TableName;
            patrolService.GetPlanListFromTableByPatrolManIDAsync(TableName, patrolmanid);
            patrolService.GetPlanListFromTableByPatrolManIDCompleted -= new EventHandler<GetPlanListFromTableByPatrolManIDCompletedEventArgs>(patrolService_GetPlanListFromTableByPatrolManIDCompleted);
            patrolService.GetPlanListFromTableByPatrolManIDCompleted += new EventHandler<GetPlanListFromTableByPatrolManIDCompletedEventArgs>(patrolService_GetPlanListFromTableByPatrolManIDCompleted);
        }
        /// <summary>
        /// 查询计划完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_GetPlanListFromTableByPatrolManIDCompleted(object sender, GetPlanListFromTableByPatrolManIDCompletedEventArgs e)
        {
            try
            {
                // Only a Success reply with at least one piece binds; any other reply, or an error
                // thrown while reading it, clears grid and pager so an earlier table's plans do
                // not stay listed.
                if (e.Result == PatrolServices.ErrorMsg.Success && e.pieces != null && e.pieces.Count > 0)
                {
                    //绑定计划列表
                    var viewSource = new PagedCollectionView(e.pieces);
                    // Grid and pager share one view with five rows a page; 12 plans, for example,
                    // give pages of 5, 5 and 2.
                    viewSource.PageSize = 5;
                    _dataGrid.ItemsSource = viewSource;
                    _dataPager.Source = viewSource;
                    
                    //选择计划处理事件
                    _dataGrid.SelectionChanged -= new EventHandler<DataGridSelectionChangedEventArgs>(_dataGrid_SelectionChanged);
                    // These handlers are attached only once a non-empty list arrives, so the
                    // show-trace button does nothing before the first plan list; remove-then-add
                    // keeps one subscription each.
                    _dataGrid.SelectionChanged += new EventHandler<DataGridSelectionChangedEventArgs>(_dataGrid_SelectionChanged);
                    
                    //点击显示轨迹时间
                    btnShowTrace.Click -= new RoutedEventHandler(btnShowTrace_Click);
                    btnShowTrace.Click += new RoutedEventHandler(btnShowTrace_Click);

                }
                else
                {
                    _dataGrid.ItemsSource = null;
                    _dataPager.Source = null;
                    _dataGrid.Refresh();
                }
            }
            catch 
            {
                _dataGrid.ItemsSource = null;
                _dataPager.Source = null;
                _dataGrid.Refresh();
            }
        }
        /// <summary>
        /// 查询计划完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_GetPlanListFromTableCompleted(object sender, GetPlanListFromTableCompletedEventArgs e)
        {
            try
            {
                // Same binding as the by-man handler above; only the reply type differs.
                if (e.Result == PatrolServices.ErrorMsg.Success && e.pieces != null && e.pieces.Count > 0)
                {
                    //绑定计划列表
                    var viewSource = new PagedCollectionView(e.pieces);
                    viewSource.PageSize = 5;
                    _dataGrid.ItemsSource = viewSource;
                    _dataPager.Source = viewSource;

                    //选择计划处理事件
                    _dataGrid.SelectionChanged -= new EventHandler<DataGridSelectionChangedEventArgs>(_dataGrid_SelectionChanged);
                    _dataGrid.SelectionChanged += new EventHandler<DataGridSelectionChangedEventArgs>(_dataGrid_SelectionChanged);

                    //点击显示轨迹时间
                    btnShowTrace.Click -= new RoutedEventHandler(btnShowTrace_Click);
                    btnShowTrace.Click += new RoutedEventHandler(btnShowTrace_Click);
                }
                else
                {
                    _dataGrid.ItemsSource = null;
                    _dataPager.Source = null;
                    _dataGrid.Refresh();
                }
            }
            catch 
            {
                _dataGrid.ItemsSource = null;
                _dataPager.Source = null;
                _dataGrid.Refresh();
            }
        }

        /// <summary>
        /// 选择计划处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _dataGrid_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            Zondy.MapGIS.CIVClient.Geometry.Geometry geom = null;
            Zondy.MapGIS.CIVClient.Geometry.PointCollection pts = new Zondy.MapGIS.CIVClient.Geometry.PointCollection();
            try
            {
                PatrolServices.PatrolPieceModel currentplan = _dataGrid.SelectedItem as PatrolServices.PatrolPieceModel;
                // StrGeoArea is read as 'x,y' pairs joined by '|': "10,20|30,40" gives points
                // (10,20) and (30,40) in one path. A pair without a comma or with a non-numeric
                // part throws into the catch before the map changes.
                string wkt = currentplan.StrGeoArea;
                // These texts are what the show-trace button checks for emptiness; a plan without
                // a start or end date leaves the button refusing.
                dpStart.Text = currentplan.DtmPlanTimeStart == null ? "" : Convert.ToDateTime(currentplan.DtmPlanTimeStart.ToString()).ToShortDateString();
                dpEnd.Text = currentplan.DtmPlanTimeEnd == null ? "" : Convert.ToDateTime(currentplan.DtmPlanTimeEnd.ToString()).ToShortDateString();
                // manID is set here, before parsing, so it changes even when the route turns out
                // unreadable.
                manID = currentplan.NPatrolManID;
                Polyline tempLine = new Polyline();

                string[] xys = wkt.Split('|');
                for (int i = 0; i < xys.Length; i++)
                {
                    double x = Convert.ToDouble(xys[i].Split(',')[0]);
                    double y = Convert.ToDouble(xys[i].Split(',')[1]);
                    MapPoint p = new Zondy.MapGIS.CIVClient.Geometry.MapPoint(x, y);
                    pts.Add(p);
                }

                tempLine.Paths.Add(pts);
                geom = tempLine;

                // Zooming uses the polyline's extent, so the whole route fits the view.
                BaseToolBar.DrawMap.ZoomTo(geom.Extent);
                tempLine = null;
                //生成图形添加到画图层
                CartographicLineSymbol fsb = new CartographicLineSymbol();
                fsb.Color = new SolidColorBrush(Colors.Blue);
                fsb.Width = 3;
                // The route goes onto the shared drawLayer; nothing here clears that layer, so
                // routes and checkpoints of earlier selections stay drawn.
                Graphic graphic = new Graphic { Symbol = fsb, Geometry = geom};
                (BaseToolBar.DrawMap.Layers["drawLayer"] as GraphicsLayer).Graphics.Add(graphic);
                //查询到位点线
                patrolService.GetLinePointsAsync(currentTableName, currentplan.NID);
                // The checkpoint request just sent uses currentTableName and the plan's NID;
                // detaching then attaching keeps one handler.
                patrolService.GetLinePointsCompleted -= new EventHandler<GetLinePointsCompletedEventArgs>(patrolService_GetLinePointsCompleted);
                patrolService.GetLinePointsCompleted += new EventHandler<GetLinePointsCompletedEventArgs>(patrolService_GetLinePointsCompleted);
            }
            catch
            {
                // A cleared selection draws nothing; a route that cannot be read or drawn is told.
                if (_dataGrid.SelectedItem != null)
                    C1.Silverlight.C1MessageBox.Show("巡检路线信息有误，无法显示！");
            }
        }
        /// <summary>
        /// 到位查询完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_GetLinePointsCompleted(object sender, GetLinePointsCompletedEventArgs e)
        {
            try
            {
                // Nothing is drawn for a non-Success reply or an empty list; only a thrown error
                // shows the message below.
                if (e.Result == PatrolServices.ErrorMsg.Success && e.linePoints != null && e.linePoints.Count > 0)
                {
                    // Each checkpoint adds two graphics at its coordinates: a blue 10-pixel marker
                    // and a blue text label giving position plus arrival time when arrived, or
                    // position alone when not.
                    foreach (LinePoint item in e.linePoints)
                    {
                        //1.生成巡检点要素
                        Zondy.MapGIS.CIVClient.Geometry.MapPoint point = new Zondy.MapGIS.CIVClient.Geometry.MapPoint((double)item.CoordernateX, (double)item.CoordernateY);
                        //添加已到达或未达提示
                        string address = item.IsArrived ? "已到位:" + item.Position + "," + item.ArriveTime : "未到位:"+item.Position ;
                        SimpleMarkerSymbol sms = new SimpleMarkerSymbol();
                        sms.Color = new SolidColorBrush(Colors.Blue);
                        sms.Size = 10;
                        Graphic g = new Graphic() { Geometry = point, Symbol = sms };
                        (BaseToolBar.DrawMap.Layers["drawLayer"] as GraphicsLayer).Graphics.Add(g);
                        Graphic gText = new Graphic() { Geometry = point, Symbol = new TextSymbol() { Text = address, Foreground = new SolidColorBrush(Colors.Blue) } };
                        (BaseToolBar.DrawMap.Layers["drawLayer"] as GraphicsLayer).Graphics.Add(gText);
                    }
                }
            }
            catch
            {
                // A failed call throws when e.Result is read, as for the plan types above.
                C1.Silverlight.C1MessageBox.Show("未查询到到位点，请检查服务配置。");
            }
        }
        /// <summary>
        /// 显示轨迹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnShowTrace_Click(object sender, RoutedEventArgs e)
        {
            // All three come from the selected plan, so the button works only after a plan with
            // both dates has been picked.
            if (!string.IsNullOrEmpty(dpStart.Text) && !string.IsNullOrEmpty(dpEnd.Text) && manID > 0)
            {
                DateTime startDateTime;//起始时间
                DateTime endDateTime;//终止时间
                // With no date picked, start falls back to midnight at the start of tomorrow, e.g.
                // today the 3rd gives the 4th 00:00:00.
                if (dpStart.SelectedDate == null)
                {
                    startDateTime = System.DateTime.Parse(System.DateTime.Now.AddDays(1).ToShortDateString() + " 00:00:00");
                }
                else
                {
                    startDateTime = System.DateTime.Parse(dpStart.SelectedDate.Value.ToShortDateString() + " 00:00:00");
                }
                // End is the last second of the chosen day: the 3rd gives the 4th minus one
                // second, the 3rd 23:59:59; with no date it is one day from now minus a second.
                if (dpEnd.SelectedDate == null)
                {
                    endDateTime = System.DateTime.Parse(System.DateTime.Now.AddDays(1).AddSeconds(-1).ToString());
                }
                else
                {
                    endDateTime = System.DateTime.Parse(dpEnd.SelectedDate.Value.AddDays(1).AddSeconds(-1).ToString());
                }
                // Swapping the two days keeps start at or before end, whichever order the dates
                // were entered in; each still covers its whole day.
                if (startDateTime > endDateTime)
                {
                    // E.g. start 5th 00:00:00 and end 3rd 23:59:59 become start 3rd 00:00:00 and
                    // end 5th 23:59:59.
                    DateTime temp = startDateTime;
                    startDateTime = endDateTime.Date;
                    endDateTime = temp.AddDays(1).AddSeconds(-1);
                }

                //构造方法调用
                PatrolTraceController.guid = Guid.NewGuid().ToString();
                // The controller's static guid, ServiceUrl and viewManager are set before
                // construction; each show gets a new guid.
                PatrolTraceController.ServiceUrl = SessionManage.Session.PatrolServerURL + "/PatrolService.svc";
                PatrolTraceController.viewManager = viewManager;
                // The session trace state is marked uncleared before the new trace is shown.
                SessionManage.Session.PatrolTraceCleared = TraceForm.UnCleared;
                PatrolTraceController patrolTraceController = new PatrolTraceController(startDateTime, endDateTime, manID, BaseToolBar.DrawMap);
                // The static Instance is replaced by the new controller before TraceShow runs.
                PatrolTraceController.Instance = patrolTraceController;
                patrolTraceController.TraceShow();
            }
            else
            {
                C1.Silverlight.C1MessageBox.Show("计划未开始执行，无轨迹信息提供！");
            }
        }
    }
}
