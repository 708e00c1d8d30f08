// 描述: 巡检计划数据管理工具

#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using GDev.PopupBox;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;
using PanelManage;
using SessionManage;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.Symbols;
using Zondy.MapGIS.CIVClient.Tasks;
using Geometry = Zondy.MapGIS.CIVClient.Geometry.Geometry;

#endregion

namespace K9PatrolManage
{
    /// <summary>
    /// 巡检计划,数据准备（数据过滤、线路、区域）
    /// </summary>
    public partial class PatrolPlanToolbar : UserControl
    {
        /// <summary>
        /// Map and toolbar host used for drawing, handler registration and opening modal popups
        /// throughout this class.
        /// </summary>
        private ViewManager viewManager;
        private PanelManage.PanelManage panelManage;
        private Geometry geometry;
        private DrawMode drawMode;
        /// <summary>
        /// Rows turned into point-plan INSERT statements; CompletePointPlan replaces this reference
        /// with the list it is given rather than copying it.
        /// </summary>
        private List<Dictionary<string, object>> PointRecordRows = new List<Dictionary<string, object>>();//计划巡检点集合
        /// <summary>
        /// Rebuilt by ExecuteButtonClick from the query's feature attributes, minus canceled plan
        /// rows, and then handed to CompletePointPlan as the same list instance.
        /// </summary>
        private List<Dictionary<string, object>> PreparePointRecordRows = new List<Dictionary<string, object>>();//计划巡检点
        private string TableName;
        private string AreaType;
        private string EquipType;
        /// <summary>
        /// Set from the constructor; the queries and result objects in this class use layerId,
        /// which GetDrawMode fills in.
        /// </summary>
        private int LayerID;
        /// <summary>
        /// Created anew each time a spatial query completes; the point-plan callbacks later stop
        /// its wait animation and close it, so they depend on a query having completed first.
        /// </summary>
        private ContentWindow resultWindow;//查询结果列表
        /// <summary>
        /// Kept so the summary list, the detail list and the executed query all refer to the same
        /// Query object.
        /// </summary>
        private Query query;
        /// <summary>
        /// One shared result object overwritten on every query completion and read by the detail
        /// and execute buttons.
        /// </summary>
        private QueryTaskResult results = new QueryTaskResult();
        /// <summary>
        /// Counts ImportRowPlanToTable callbacks; the result prompt is shown only when it equals
        /// wishServiceInvokeTimes, the number of SQL chunks sent.
        /// </summary>
        private int completedServiceInvokeTimes = 0;
        private int wishServiceInvokeTimes = 0;
        private BoxPage boxPage;
        /// <summary>
        /// True starts a fresh line (clearing the trace layer and re-registering handlers); false
        /// means the user declined to finish, so the next start resumes the same line.
        /// </summary>
        public bool IsCompleted = true;//判断是否绘制完成
        /// <summary>
        /// Collected through GetLinePointSetResult and handed to the LinePoints confirmation window
        /// when the line is finished.
        /// </summary>
        public List<LinePoint> linePointList = new List<LinePoint>();//完成的线信息结果集
        /// <summary>
        /// Sub-layer ID found by GetDrawMode for point mode; stays 0 if no default-visible
        /// sub-layer is named EquipType, and is appended to the map service URL for queries.
        /// </summary>
        private int layerId = 0;
        /// <summary>
        /// Last polygon drawn in point mode; both the condition button and the query button refuse
        /// to run while it is null.
        /// </summary>
        private Geometry ptgeometry;
        /// <summary>
        /// Gates the start-point dialog in DrawObject_DrawPolylineBeginComplete so it opens once
        /// per line; reset to 0 when the user declines to finish the line.
        /// </summary>
        public int flag = 0;
        /// <summary>构造函数
        /// </summary>
        /// <param name="viewManager"></param>
        /// <param name="panelManage"></param>
        /// <param name="TableName"></param>
        /// <param name="AreaType"></param>
        /// <param name="EquipType"></param>
        /// <param name="LayerID"></param>
        public PatrolPlanToolbar(ViewManager viewManager, PanelManage.PanelManage panelManage, string TableName, string AreaType, string EquipType, int LayerID)
        {
            // Named elements such as tbkPlanName and stpQueryCon only exist after
            // InitializeComponent, and GetDrawMode below touches them.
            InitializeComponent();
            this.viewManager = viewManager;
            this.panelManage = panelManage;
            this.TableName = TableName;
            this.AreaType = AreaType;
            this.EquipType = EquipType;
            this.LayerID = LayerID;
            // GetDrawMode reads the AreaType field, not its argument, so the fields must be
            // assigned first; it also wires the point-mode buttons and sets layerId as side
            // effects.
            this.drawMode = GetDrawMode(this.AreaType);
            this.tbkPlanName.Text = TableName;
            this.tbkEquipType.Text = EquipType;
            this.tbkAreaType.Text = AreaType;
            // The start button is wired for every area type; the condition and query buttons are
            // wired only inside GetDrawMode for point range.
            this.BtnStartDrawing.Click += BtnStartDrawing_Click;
        }
        /// <summary>获取绘图模式
        /// </summary>
        /// <returns></returns>
        private DrawMode GetDrawMode(string areaType)
        {
            // Any AreaType other than the three handled strings keeps FreeHandPoint and leaves the
            // toolbar's controls unchanged.
            var temp = DrawMode.FreeHandPoint;

            if (AreaType == "点范围")
            {
                temp = DrawMode.Polygon;
                foreach (var mapLayer in BaseToolBar.DrawMap.Layers)
                {
                    foreach (var layer in BaseToolBar.DrawMap.Layers.Where(disLayer => disLayer is MapGISDynamicMapServiceLayer))
                    {
                        if ((layer is MapGISDynamicMapServiceLayer) && !(layer is MapGISPrintMapServiceLayer))
                        {
                            // The layer is re-fetched by its ID as a dynamic service layer to
                            // reach its Layers array of sub-layers.
                            var layerObj = BaseToolBar.DrawMap.Layers[layer.ID] as MapGISDynamicMapServiceLayer;
                            for (int i = 0; i < layerObj.Layers.Length; i++)
                            {
                                // Only default-visible sub-layers whose name equals EquipType
                                // match; if several match, the last one scanned sets layerId.
                                if (layerObj.Layers[i].DefaultVisibility && layerObj.Layers[i].Name == EquipType)
                                {
                                    layerId = layerObj.Layers[i].ID;
                                }
                            }
                        }
                    }
                }
                // Point range is the only mode that shows the filter-condition row and wires the
                // condition and query buttons.
                this.stpQueryCon.Visibility = Visibility.Visible;
                this.BtnSetCondition.Click += BtnSetCondition_Click;
                this.btnQuery.Click += btnQuery_Click;
            }
            // Line range relabels the start button and hides the query button, since lines are
            // planned by clicking vertices rather than by a spatial query.
            if (AreaType == "线范围")
            {
                temp = DrawMode.Line;
                this.BtnStartDrawing.Content = "绘制线路";
                this.btnQuery.Visibility = System.Windows.Visibility.Collapsed;
            }
            // Area range draws a polygon like point range but hides the query button, because the
            // polygon itself becomes the plan.
            if (AreaType == "区范围")
            {

                temp = DrawMode.Polygon;
                this.btnQuery.Visibility = System.Windows.Visibility.Collapsed;
            }
            return temp;
        }
        /// <summary>
        /// 设置查询条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnSetCondition_Click(object sender, RoutedEventArgs e)
        {
            // The condition window needs the drawn query polygon, so the user must draw one before
            // setting a filter.
            if (ptgeometry == null)
            {
                C1.Silverlight.C1MessageBox.Show("请选择查询范围再重试");
                return;
            }
            // txtCon is passed to the window, and its Text later becomes the Where clause in
            // queryExecute.
            boxPage = viewManager.OpenModalPopupBox1(new ConditionWindow(Session.MapServiceUrl, layerId, txtCon, ptgeometry, true), "过滤条件", false, PopupBoxEffect.FadeWhiteDown, 700, 375);
        }

        /// <summary>按钮事件--开始绘图
        /// </summary>
        private void BtnStartDrawing_Click(object sender, RoutedEventArgs e)
        {
            // Dispatches on the area type fixed at construction; an unmatched type does nothing.
            if (this.AreaType == "点范围")
            {
                StartSpatialQueryForPlan();//开始框选查询
            }
            if (this.AreaType == "线范围")
            {
                StartDrawPolylineForPlan();//开始绘制线路
            }
            if (this.AreaType == "区范围")
            {
                StartDrawPolygonForPlan();//开始绘制区域
            }
        }
        /// <summary>开始空间查询计划
        /// </summary>
        private void StartSpatialQueryForPlan()
        {
            // initDraw clears the trace layer, drops previous handlers and deactivates drawing, so
            // only the handler added below fires.
            initDraw();
            //开启绘制对象
            viewManager.DrawObject.IsEnabled = true;

            // The Completed handler only stores and shows the polygon; the query itself waits for
            // the query button.
            viewManager.AddDrawEvent(viewManager.DrawObject, DrawObject_DrawPolygonComplete, DrawEventType.Completed);
            viewManager.DrawObject.DrawMode = drawMode;
        }
        /// <summary>开始绘制线路计划
        /// </summary>
        private void StartDrawPolylineForPlan()
        {
            // When true, the previous line is discarded: the trace layer is cleared and the
            // handlers are removed before the three line handlers are added.
            if (IsCompleted)
            {
                // Stays true until CompleteLinePoinSet sets it back to false.
                MapToolBar.NoClear = true;
                GraphicsLayer graphicsLayer = BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer;
                graphicsLayer.Graphics.Clear();
                viewManager.RemoveDrawEvent();
                viewManager.AddDrawEvent(viewManager.DrawObject, DrawObject_DrawPolylineBeginComplete, DrawEventType.DrawBegined);
                viewManager.AddDrawEvent(viewManager.DrawObject, DrawObject_DrawPolylineSingleComplete, DrawEventType.DrawSingleCompleted);
                viewManager.AddDrawEvent(viewManager.DrawObject, DrawObject_DrawPolylineComplete, DrawEventType.Completed);
                // The draw object is deactivated and disabled before DrawMode changes, then
                // enabled again to start drawing the line.
                viewManager.DrawObject.Deactivate();
                viewManager.DrawObject.IsEnabled = false;
                viewManager.DrawObject.DrawMode = drawMode;
                viewManager.DrawObject.IsEnabled = true;
            }
            else
            {
                // Resume path after the user answered No or Cancel: the existing graphics are
                // kept, and drawing is re-activated without RemoveDrawEvent or a mode change.
                viewManager.AddDrawEvent(viewManager.DrawObject, DrawObject_DrawPolylineBeginComplete, DrawEventType.DrawBegined);
                viewManager.AddDrawEvent(viewManager.DrawObject, DrawObject_DrawPolylineSingleComplete, DrawEventType.DrawSingleCompleted);
                viewManager.AddDrawEvent(viewManager.DrawObject, DrawObject_DrawPolylineComplete, DrawEventType.Completed);
                viewManager.DrawObject.Activate();
            }
        }
        /// <summary>开始绘制区域计划
        /// </summary>
        private void StartDrawPolygonForPlan()
        {
            // Same reset-then-register order as the point query, but the Completed handler opens
            // the area settings dialog.
            initDraw();
            //开启绘制对象
            viewManager.DrawObject.IsEnabled = true;
            viewManager.AddDrawEvent(viewManager.DrawObject, DrawObject_DrawAreaComplete, DrawEventType.Completed);
            viewManager.DrawObject.DrawMode = drawMode;
        }
        /// <summary>获取多边形范围查询的结果
        /// </summary>
        /// <param name="sender">绘图对象</param>
        /// <param name="args">绘图鼠标结果</param>
        public void DrawObject_DrawPolygonComplete(object sender, DrawEventArgs args)
        {
            // The fill symbol comes from the control's own XAML resources.
            Symbol fsymbol = this.LayoutRoot.Resources["DefaultFillSymbol"] as Symbol;
            Graphic graphic = new Graphic() { Geometry = args.Geometry, Symbol = fsymbol };
            GraphicsLayer graphicsLayer = BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer;
            // The polygon is added without clearing the layer, while ptgeometry below keeps only
            // the newest polygon.
            graphicsLayer.Graphics.Add(graphic);
            ptgeometry = args.Geometry;
        }
        /// <summary>按钮事件--查询
        /// </summary>
        private void btnQuery_Click(object sender, RoutedEventArgs e)
        {
            if (ptgeometry == null)
            {
                C1.Silverlight.C1MessageBox.Show("请选择查询范围再重试");
                return;
            }
            // Hides the toolbar and shows a wait animation on the enclosing window;
            // QueryTask_ExecuteCompleted reverses both.
            LayoutRoot.Visibility = System.Windows.Visibility.Collapsed;
            // The host window is found by walking the exact visual nesting StackPanel,
            // ScrollViewer, Grid, Border, Grid, ContentWindow; a different nesting makes a cast
            // return null.
            ContentWindow cw = (((((this.Parent as StackPanel).Parent as ScrollViewer).Parent as Grid).Parent as Border).Parent as Grid).Parent as ContentWindow;
            cw.ShowWaitAnimation();
            queryExecute(ptgeometry);
        }
        /// <summary>空间查询通用方法
        /// </summary>
        /// <param name="geo">图形</param>
        private void queryExecute(Geometry geo)
        {
            if (geo == null)
                return;

            // The layer URL is the map service URL plus "/" and layerId, for example ".../3" when
            // layerId is 3.
            QueryTask queryTask = new QueryTask(Session.MapServiceUrl + "/" + layerId);
            queryTask.ExecuteCompleted += new EventHandler<QueryEventArgs>(QueryTask_ExecuteCompleted);
            queryTask.Failed += new EventHandler<TaskFailedEventArgs>(QueryTask_Failed);
            query = new Query();
            query.OutFields.Add("*");
            query.Geometry = geo;
            // Stored so DetailButtonClick can pass the same query geometry to ResultList.
            geometry = geo;
            // The filter text from txtCon becomes the query's Where clause, combined with the
            // spatial geometry.
            query.Where = txtCon.Text;
            query.ReturnGeometry = true;
            // Requests every page of features so the execute button can plan all of them at once.
            query.Paging = "all";
            queryTask.ExecuteAsync(query);
        }
        /// <summary>以列表方式显示过滤结果
        /// </summary>
        /// <param name="args">查询返回的结果</param>
        private void QueryTask_ExecuteCompleted(object sender, QueryEventArgs args)
        {
            // Copies the response into the shared results object that both result-window buttons
            // read later.
            results.FeatureSet = args.FeatureSet;
            results.TotalRcdNum = args.TotalRcdNum;
            results.ErrorMsg = args.ErrorMsg;
            results.LayerID = layerId;
            results.guid = args.guid;

            ResultSummarylist summaryList = new ResultSummarylist(results, query);
            resultWindow = new ContentWindow(panelManage, EquipType + "巡检点过滤");
            resultWindow.TargetMaxHeight = 250;
            resultWindow.Title = EquipType + "巡检点过滤";
            resultWindow.IsDraggable = false;
            resultWindow.IsWidthResizeable = true;
            resultWindow.IsHeightResizeable = true;
            resultWindow.VerticalContentAlignment = VerticalAlignment.Top;
            resultWindow.Content = summaryList;
            resultWindow.IsOpen = true;

            // With zero features the window shows only the summary, without the detail or apply
            // buttons.
            if (results.FeatureSet.Features.Count > 0)
            {
                ContentWindow.ButtonClick detail = new ContentWindow.ButtonClick(DetailButtonClick);
                // Icon paths are built from the first current theme as a prefix.
                resultWindow.AddbuttonClickProperty(Session.CurrentThemes[0] + "list.png", detail);//查看详细结果
                ContentWindow.ButtonClick execute = new ContentWindow.ButtonClick(ExecuteButtonClick);
                resultWindow.AddbuttonClickProperty(Session.CurrentThemes[0] + "apply.png", execute);//执行查询操作
            }

            // Restores the host window hidden by btnQuery_Click once results are shown.
            ContentWindow cw = (((((this.Parent as StackPanel).Parent as ScrollViewer).Parent as Grid).Parent as Border).Parent as Grid).Parent as ContentWindow;
            cw.StopWaitAnimation();
            LayoutRoot.Visibility = System.Windows.Visibility.Visible;
        }
        /// <summary>查看详细结果事件
        /// </summary>
        /// <param name="sender"></param>
        private void DetailButtonClick(object sender, MouseEventArgs args)
        {
            // The toolbar passes itself so the detail list can call back into its public methods.
            ResultList detailresult = new ResultList(geometry, results, query, true, this);
            BoxPage box = viewManager.OpenModalPopupBox(detailresult, "选择" + EquipType + "制定计划", false, PopupBoxEffect.FadeWhiteDown);
        }
        /// <summary>清除工具框中的查询和绘制图形
        /// </summary>
        public void RefreshContentWindow()
        {
            // Removes the apply button before closing, so a reopened window cannot rerun the plan
            // from stale results.
            resultWindow.RemoveClickProperty(Session.CurrentThemes[0] + "apply.png");
            resultWindow.IsOpen = false;
        }
        /// <summary>执行查询操作事件
        /// </summary>
        /// <param name="sender"></param>
        private void ExecuteButtonClick(object sender, MouseEventArgs args)
        {
            // The wait animation stays on until patrolService_GetTableColumnsForPointCompleted
            // stops it.
            resultWindow.ShowWaitAnimation();
            (resultWindow.Content as ResultSummarylist).Visibility = System.Windows.Visibility.Collapsed;
            PreparePointRecordRows.Clear();
            // Every returned feature's attribute dictionary becomes one candidate plan row.
            results.FeatureSet.Features.ToList().ForEach(g => PreparePointRecordRows.Add(g.Attributes));
            if (PatrolDataSession.CanceledPlanRows != null && PatrolDataSession.CanceledPlanRows.Count > 0)
            {
                // A row is dropped if either its OID or its 编号 matches a canceled row; for
                // example, a canceled row with OID 12 removes any row with OID 12 even if its 编号
                // differs. The dictionary indexer throws if a row lacks either key.
                PatrolDataSession.CanceledPlanRows.ForEach(canceled =>
                {
                    PreparePointRecordRows.RemoveAll(row =>
                        row["OID"].ToString() == canceled["OID"].ToString() || row["编号"].ToString() == canceled["编号"].ToString());
                });
            }
            CompletePointPlan(PreparePointRecordRows);
        }

        /// <summary>查询失败事件
        /// </summary>
        /// <param name="sender"></param>
        private void QueryTask_Failed(object sender, TaskFailedEventArgs args)
        {
        }
        #region 线
        /// <summary>开始绘制线的计划
        /// </summary>
        /// <param name="sender"></param>
        public void DrawObject_DrawPolylineBeginComplete(object sender, DrawEventArgs args)
        {
            // The mouse-down position is in screen coordinates and is converted to a map point to
            // serve as the line's start.
            Point mouseDownPoint = BaseToolBar.DrawMap.mouseDownPosition;
            MapPoint startPoint = BaseToolBar.DrawMap.ScreenToMap(mouseDownPoint);
            // Opens the start-point dialog only for the first DrawBegined event of a line.
            if (flag == 0)
            {
                LinePointSet linePointSet = new LinePointSet(this, startPoint, this.AreaType);
                linePointSet.Title = "设定到位点信息";
                // Semi-transparent grey backdrop, alpha 112 out of 255.
                linePointSet.Background = new SolidColorBrush(Color.FromArgb(112, 112, 112, 112));
                linePointSet.Show();
                flag++;
            }
        }
        /// <summary>获取线路计划
        /// </summary>
        /// <param name="sender"></param>
        public void DrawObject_DrawPolylineComplete(object sender, DrawEventArgs args)
        {
            // Drawing is disabled while the user confirms, so no further vertices are added.
            this.viewManager.DrawObject.IsEnabled = false;
            Polyline polyLineGraphObj = (Polyline)args.Geometry;
            ///创建线图形
            Graphic curGraphic = new Graphic { Symbol = this.viewManager.LineSymbol, Geometry = polyLineGraphObj };
            GraphicsLayer graphicsLayer = BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer;
            graphicsLayer.Graphics.Add(curGraphic);
            // Yes builds the line plan; No or Cancel sets IsCompleted to false and flag to 0, so
            // the next start click resumes the line and the start dialog opens again.
            C1.Silverlight.C1MessageBox.Show("确认结束路径绘制,进入下一步操作?", "结束路径绘制", C1.Silverlight.C1MessageBoxButton.YesNoCancel, C1.Silverlight.C1MessageBoxIcon.Question, (result =>
            {
                if (result == MessageBoxResult.Yes)
                {
                    CompleteLinePoinSet();
                }
                else
                {
                    IsCompleted = false;
                    flag = 0;
                }
            }));



        }
        /// <summary>单击完成巡检点设定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void DrawObject_DrawPolylineSingleComplete(object sender, DrawEventArgs args)
        {
            // The last vertex of the last path is the point just clicked, and it becomes the next
            // patrol point.
            Polyline geometryPolyline = (Polyline)args.Geometry;
            MapPoint lastMapPoint = new MapPoint();
            lastMapPoint = geometryPolyline.Paths.Last().Last();
            SimpleMarkerSymbol markerSymbol = new SimpleMarkerSymbol();
            markerSymbol.Size = 5;
            markerSymbol.Color = new SolidColorBrush(Colors.Red); ;
            Graphic lastGraphic = new Graphic { Geometry = lastMapPoint, Symbol = markerSymbol };
            GraphicsLayer graphicsLayer = BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer;
            graphicsLayer.Graphics.Add(lastGraphic);
            // Every single click opens a new point dialog for that vertex.
            LinePointSet linePointSet = new LinePointSet(this, lastMapPoint, this.AreaType);
            linePointSet.Title = "设定到位点信息";
            linePointSet.Background = new SolidColorBrush(Color.FromArgb(112, 112, 112, 112));
            linePointSet.Show();
        }
        #endregion

        #region 区域
        /// <summary>获取区域面状图
        /// </summary>
        /// <param name="sender"></param>
        public void DrawObject_DrawAreaComplete(object sender, DrawEventArgs args)
        {
            Polygon polyGeo = (Polygon)args.Geometry;
            MapPoint lastMapPoint = new MapPoint();
            // Takes the second-to-last point of the last ring; for a ring of 5 points at indices 0
            // to 4, this is index 3, skipping the ring's final point.
            lastMapPoint = polyGeo.Rings.Last()[polyGeo.Rings.Last().Count - 2];
            Graphic curGraphic = new Graphic { Symbol = this.viewManager.FillSymbol, Geometry = polyGeo };
            GraphicsLayer graphicsLayer = BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer;
            // Clears the layer first so only the newest area and its marker are shown.
            graphicsLayer.ClearGraphics();
            graphicsLayer.Graphics.Add(curGraphic);//刷新涂层
            SimpleMarkerSymbol markerSymbol = new SimpleMarkerSymbol();
            markerSymbol.Size = 5;
            markerSymbol.Color = new SolidColorBrush(Colors.Red); ;
            Graphic lastGraphic = new Graphic { Geometry = lastMapPoint, Symbol = markerSymbol };
            graphicsLayer.Graphics.Add(lastGraphic);
            // The area dialog receives this toolbar and the drawn polygon.
            AreaSet areaSet = new AreaSet(this, polyGeo, this.AreaType);
            areaSet.Title = "设定区域信息";
            areaSet.Background = new SolidColorBrush(Color.FromArgb(112, 112, 112, 112));
            areaSet.Show();
        }
        #endregion
        /// <summary>生成线计划
        /// </summary>
        public void CompleteLinePoinSet()
        {
            // The accumulated points are passed for confirmation in a popup.
            LinePoints linePoints = new LinePoints(linePointList, this);
            viewManager.OpenModalPopupBox1(linePoints, "确认路径到位点信息", false, PopupBoxEffect.FadeWhiteDown, 768, 600);
            ((((((this.Parent as StackPanel).Parent as ScrollViewer).Parent as Grid).Parent as Border).Parent as Grid).Parent as ContentWindow).IsOpen = false;
            // Resets line state so the next start click begins a fresh line.
            IsCompleted = true;
            MapToolBar.NoClear = false;
            GraphicsLayer graphicsLayer = BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer;
            graphicsLayer.ClearGraphics();
            // Removes the point markers drawn on the shared line-point canvas.
            Session.CanvasLinePoint.Children.Clear();
            initDraw();
        }
        /// <summary>路径点设定回调方法
        /// </summary>
        /// <param name="point"></param>
        public void GetLinePointSetResult(LinePoint point)
        {
            // Null and already-present points, as judged by Contains, are ignored.
            if (point != null && !linePointList.Contains(point))
                linePointList.Add(point);
        }
        #region 线
        /// <summary>生成线路计划
        /// </summary>
        /// <param name="row"></param>
        /// <param name="linePoints"></param>
        public void CompleteLinePlan(LinePlanRow row, List<LinePoint> linePoints)
        {
            // A new service client is created for each call.
            PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
            // The plan is tagged with this toolbar's table name before it is sent.
            row.TableName = TableName;
            patrolService.InsertLinePlanRowAsync(row, linePoints);
            // The outcome is handled by patrolService_InsertLinePlanRowCompleted.
            patrolService.InsertLinePlanRowCompleted += new EventHandler<InsertLinePlanRowCompletedEventArgs>(patrolService_InsertLinePlanRowCompleted);
        }

        /// <summary>
        /// 插入线计划完成回调方法
        /// </summary>
        private void patrolService_InsertLinePlanRowCompleted(object sender, InsertLinePlanRowCompletedEventArgs e)
        {

            string prompt = "";
            try
            {
                // Reading e.Result on a failed call rethrows the call's error, which the catch
                // turns into the exception prompt.
                prompt = e.Result == ErrorMsg.Success ? "成功添加" + e.pointCount + "个路径到位点！" : "计划添加失败，请检查服务配置!";
            }
            catch
            {
                prompt = "计划制定异常，请检查服务配置！";
            }
            C1.Silverlight.C1MessageBox.Show(prompt, "计划制定结果", C1.Silverlight.C1MessageBoxButton.OK, C1.Silverlight.C1MessageBoxIcon.Information, (r =>
            {
                // Only a clean success reopens the plan slate, and only after the user dismisses
                // the prompt.
                if (e.Error == null && e.Result == ErrorMsg.Success)
                {
                    initDraw();
                    viewManager.OpenModalPopupBox(new PatrolPlanSlate(viewManager, panelManage), "巡检计划", false, PopupBoxEffect.FadeWhiteDown);
                }
            }));
            // The trace layer is cleared regardless of the result and without waiting for the
            // prompt.
            GraphicsLayer graphicsLayer = BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer;
            graphicsLayer.ClearGraphics();
            ((((((this.Parent as StackPanel).Parent as ScrollViewer).Parent as Grid).Parent as Border).Parent as Grid).Parent as ContentWindow).IsOpen = false;
        }
        #endregion

        #region 区域
        /// <summary>生成区域计划
        /// </summary>
        /// <param name="areaInfo"></param>
        public void GetAreaSetResult(PatrolArea areaInfo)
        {
            // Mirrors btnQuery_Click: the toolbar is hidden with a wait animation until the
            // service answers.
            LayoutRoot.Visibility = System.Windows.Visibility.Collapsed;
            ContentWindow cw = (((((this.Parent as StackPanel).Parent as ScrollViewer).Parent as Grid).Parent as Border).Parent as Grid).Parent as ContentWindow;
            cw.ShowWaitAnimation();
            PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
            // The outcome is handled by patrolService_CreateAreaPlanCompleted.
            patrolService.CreateAreaPlanAsync(areaInfo);
            patrolService.CreateAreaPlanCompleted += new EventHandler<CreateAreaPlanCompletedEventArgs>(patrolService_CreateAreaPlanCompleted);
        }

        /// <summary>生成区域计划回调方法
        /// </summary>
        private void patrolService_CreateAreaPlanCompleted(object sender, CreateAreaPlanCompletedEventArgs e)
        {
            try
            {
                string prompt = "";
                try
                {
                    // DBOperError is reported as overlapping areas; any other non-success result
                    // is reported as a service configuration problem.
                    prompt = e.Result == ErrorMsg.Success ? "成功制定一条区域巡检计划！" : e.Result == ErrorMsg.DBOperError ? "计划制定失败，区域存在交叉!" : "计划制定失败，请检查服务配置!";
                }
                catch
                {
                    prompt = "计划制定异常，请检查服务配置！";
                }
                C1.Silverlight.C1MessageBox.Show(prompt, "计划制定结果", C1.Silverlight.C1MessageBoxButton.OK, C1.Silverlight.C1MessageBoxIcon.Information, (r =>
                {
                    if (e.Error == null && e.Result == ErrorMsg.Success)
                    {
                        initDraw();
                        viewManager.OpenModalPopupBox(new PatrolPlanSlate(viewManager, panelManage), "巡检计划", false, PopupBoxEffect.FadeWhiteDown);
                    }
                }));
                // Restores the toolbar and stops the animation before closing the host window.
                LayoutRoot.Visibility = System.Windows.Visibility.Visible;
                ContentWindow cw = (((((this.Parent as StackPanel).Parent as ScrollViewer).Parent as Grid).Parent as Border).Parent as Grid).Parent as ContentWindow;
                cw.StopWaitAnimation();
                ((((((this.Parent as StackPanel).Parent as ScrollViewer).Parent as Grid).Parent as Border).Parent as Grid).Parent as ContentWindow).IsOpen = false;
            }
            catch
            {
                // Any failure in the outer block, including a missing host window, is shown as a
                // generic exception.
                C1.Silverlight.C1MessageBox.Show("计划制定异常，请检查服务配置！");
            }
        }
        #endregion

        #region 点
        /// <summary>生成点计划
        /// </summary>
        /// <param name="preparedPlanRows"></param>
        public void CompletePointPlan(List<Dictionary<string, object>> preparedPlanRows)
        {
            // Resets drawing before the asynchronous column lookup starts.
            initDraw();
            // When called from ExecuteButtonClick, this is the same list instance as
            // PreparePointRecordRows.
            PointRecordRows = preparedPlanRows;
            EndSpatialQueryPointPlanCreate();
        }
        /// <summary>多边形获取结束操作
        /// 执行点计划新增操作
        /// </summary>
        private void EndSpatialQueryPointPlanCreate()
        {
            PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
            // The table schema is fetched first, and
            // patrolService_GetTableColumnsForPointCompleted builds the INSERT statements from it.
            patrolService.GetTableColumnsAsync(TableName);
            patrolService.GetTableColumnsCompleted += new EventHandler<GetTableColumnsCompletedEventArgs>(patrolService_GetTableColumnsForPointCompleted);
        }

        /// <summary>新建制定计划回调方法
        /// </summary>
        private void patrolService_GetTableColumnsForPointCompleted(object sender, GetTableColumnsCompletedEventArgs e)
        {
            try
            {
                // With no rows or a failed schema call, nothing is sent, but the wait animation is
                // still stopped below.
                if (e.Result == ErrorMsg.Success && PointRecordRows.Count > 0)
                {
                    List<List<TableColumn>> sendPlans = new List<List<TableColumn>>();
                    PointRecordRows.ForEach(planRow =>
                    {
                        List<TableColumn> columns = new List<TableColumn>();
                        // Each row gets its own copies of the columns so values set for one row do
                        // not leak into the next row or into e.Columns.
                        e.Columns.ForEach(co =>
                        {
                            TableColumn column = new TableColumn();
                            column = CopyTableColumn(co);
                            columns.Add(column);
                        });
                        columns.ForEach(column =>
                        {
                            // An attribute whose key matches the column name fills that column's
                            // value as text.
                            if (planRow.ContainsKey(column.Name))
                            {
                                column.Value = Convert.ToString(planRow[column.Name]);
                            }
                            if (column.Name == "区域")
                            {
                                try
                                {
                                    // Region is stored as "x,y" from the coordinate attributes;
                                    // for example, 512.3 and 88.1 give "512.3,88.1". The fallback
                                    // uses the alternate key spelling when the first key is
                                    // missing.
                                    column.Value = planRow["横座标"].ToString() + "," + planRow["纵座标"].ToString();
                                }
                                catch
                                {
                                    column.Value = planRow["横坐标"].ToString() + "," + planRow["纵坐标"].ToString();
                                }
                            }
                            if (column.Name == "计划录入人")
                            {
                                // Falls back to the fixed administrator label when no user is
                                // logged in.
                                column.Value = Session.UserInfo != null ? Session.UserInfo.TrueName : "系统管理员";
                            }
                            if (column.Name == "计划录入时间")
                            {
                                // Stored as SQL text so it runs as a function, but datetime
                                // columns are skipped when building the INSERT below.
                                column.Value = "GETDATE()";
                            }
                        });
                        sendPlans.Add(columns);
                    });
                    if (sendPlans.Count > 0)
                    {
                        var patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
                        // One client sends all chunks, and this handler counts their completions.
                        patrolService.ImportRowPlanToTableCompleted += new EventHandler<ImportRowPlanToTableCompletedEventArgs>(patrolService_ImportRowPlanToTableCompleted);
                        StringBuilder stb = new StringBuilder();
                        sendPlans.ForEach(receivedPlan =>
                        {
                            // One INSERT statement per row, all concatenated into a single string.
                            string sqlCmd = "INSERT INTO " + TableName + " ( ";
                            stb.Append(sqlCmd);
                            string columnname = string.Empty;
                            string columnvalue = string.Empty;
                            receivedPlan.ForEach(plan =>
                            {
                                // Image and datetime columns are left out; the entry-time column
                                // is appended separately with GETDATE().
                                if (plan.DataType.ToLower() != "image" && plan.DataType.ToLower() != "datetime")
                                {
                                    columnname += plan.Name + ",";
                                    columnvalue += GetValueString(plan) + ",";
                                }
                            });
                            // Each statement looks like "INSERT INTO T ( a,b,计划录入时间 ) VALUES (
                            // 'x',1,GETDATE() ) ;".
                            columnname += "计划录入时间";
                            columnvalue += "GETDATE()";
                            stb.Append(columnname + " ) VALUES ( ");
                            stb.Append(columnvalue + " ) ;");
                        });
                        // Removes the space before the final semicolon, so the ending " ) ;"
                        // becomes " );".
                        string str = stb.Remove(stb.Length - 2, 1).ToString();
                        List<string> oprs = new List<string>();
                        while (true)
                        {
                            // A remainder shorter than 1000 characters is sent as the last chunk.
                            if (str.Length < 1000)
                            {
                                oprs.Add(str);
                                break;
                            }
                            else
                            {
                                string temp = str.Substring(0, 1000);
                                // A statement ends at the ';' before the next INSERT, not at a ';' inside a text value;
                                // a statement longer than the chunk is sent whole.
                                int index = temp.LastIndexOf(";INSERT INTO ");
                                // If no statement boundary lies within the first 1000 characters,
                                // the next boundary further on is used, so a long statement is
                                // never cut.
                                if (index < 0)
                                    index = str.IndexOf(";INSERT INTO ");
                                if (index < 0)
                                {
                                    // With no boundary left at all, the remainder is a single
                                    // statement and is sent whole.
                                    oprs.Add(str);
                                    break;
                                }
                                // The chunk ends before the ';' and the rest starts at "INSERT";
                                // for example, with a boundary at 900, characters 0 to 899 are
                                // sent and the rest resumes at 901.
                                temp = str.Substring(0, index);
                                str = str.Substring(index + 1);
                                oprs.Add(temp);
                            }
                        }
                        // Recorded before sending so the completion handler knows how many
                        // callbacks to expect.
                        wishServiceInvokeTimes = oprs.Count;
                        // All chunks are sent asynchronously without waiting for each other, so
                        // they may complete in any order.
                        oprs.ForEach(opr => patrolService.ImportRowPlanToTableAsync(TableName, opr));
                    }
                }
                resultWindow.StopWaitAnimation();
            }
            catch
            {
                resultWindow.StopWaitAnimation();
                C1.Silverlight.C1MessageBox.Show("计划制定发生异常，请检查服务配置！");
            }

        }
        /// <summary>
        /// 插入点计划回调方法
        /// </summary>
        private void patrolService_ImportRowPlanToTableCompleted(object sender, ImportRowPlanToTableCompletedEventArgs e)
        {
            try
            {
                // The prompt appears only when the last expected callback arrives, and it reflects
                // that callback's result.
                completedServiceInvokeTimes++;
                if (completedServiceInvokeTimes == wishServiceInvokeTimes)
                {
                    string prompt = "";
                    try
                    {
                        // The success count is the number of prepared rows, not a count returned
                        // by the service.
                        prompt = e.Result == ErrorMsg.Success ? "成功制定" + PointRecordRows.Count + "条巡检计划！" : "计划制定失败，请检查服务配置!";
                    }
                    catch
                    {
                        prompt = "计划制定异常，请检查服务配置！";
                    }
                    C1.Silverlight.C1MessageBox.Show(prompt, "计划制定结果", C1.Silverlight.C1MessageBoxButton.OK, C1.Silverlight.C1MessageBoxIcon.Information, (r =>
                    {
                        // On success the result window is closed and the plan slate is reopened
                        // after the user dismisses the prompt.
                        if (e.Error == null && e.Result == ErrorMsg.Success)
                        {
                            initDraw();
                            resultWindow.IsOpen = false;
                            viewManager.OpenModalPopupBox(new PatrolPlanSlate(viewManager, panelManage), "巡检计划", false, PopupBoxEffect.FadeWhiteDown);
                        }
                    }));
                }
                ((((((this.Parent as StackPanel).Parent as ScrollViewer).Parent as Grid).Parent as Border).Parent as Grid).Parent as ContentWindow).IsOpen = false;
            }
            catch
            {
            }
        }
        #endregion
        /// <summary> 通用方法
        /// </summary>
        public string GetValueString(TableColumn column)
        {
            // Column types other than the six handled ones leave this empty.
            string valueStr = string.Empty;//服务需要，不能为""或null
            // Type names are compared in lower case, so "VARCHAR" and "varchar" are treated the
            // same.
            switch (column.DataType.ToLower())
            {
                case "varchar":
                    if (!string.IsNullOrEmpty(column.Value))
                    {
                        // Single quotes are doubled for SQL, so it's becomes 'it''s'.
                        valueStr = "'" + column.Value.Replace("'", "''") + "'";
                    }
                    else
                    {
                        valueStr = "''";
                    }
                    break;
                case "int":
                case "decimal":
                    double number;
                    // Both int and decimal are checked by parsing as an invariant-culture double,
                    // and the original text is passed through; for example, "1.5" stays "1.5",
                    // while "abc" or an empty value becomes 0.
                    if (!string.IsNullOrEmpty(column.Value) && double.TryParse(column.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    {
                        valueStr = column.Value;
                    }
                    else
                    {
                        valueStr = "0";
                    }
                    break;
                case "smallint":
                    bool flag = false;
                    if (!string.IsNullOrEmpty(column.Value))
                    {
                        // "false" in any case and "0" map to 0; anything else, such as "true" or
                        // "2", maps to 1.
                        flag = (column.Value.ToLower() == "false") ? false : !(column.Value == "0");
                        if (!flag) valueStr = "0";
                        else valueStr = "1";
                    }
                    else
                    {
                        valueStr = "0";
                    }
                    // The 是否启用 column is always written as 1, whatever its value.
                    if (column.Name == "是否启用") valueStr = "1";
                    break;
                case "image":
                    // Image columns get a marker text; the point-plan builder skips image columns
                    // before calling this method.
                    valueStr = "@MEDIA";
                    break;
                case "text":
                    if (!string.IsNullOrEmpty(column.Value))
                    {
                        valueStr = "'" + column.Value.Replace("'", "''") + "'";
                    }
                    else
                    {
                        valueStr = "''";
                    }
                    break;
                case "datetime":
                    if (!string.IsNullOrEmpty(column.Value))
                    {
                        // GETDATE() in any case is kept unquoted so it runs as SQL; any other date
                        // is quoted as a string.
                        if (column.Value.ToLower() != "getdate()")
                        {
                            valueStr = "'" + column.Value.Replace("'", "''") + "'";
                        }
                        else
                        {
                            valueStr = column.Value;
                        }
                    }
                    else
                    {
                        valueStr = "''";
                    }
                    break;
            }
            return valueStr;
        }
        private TableColumn CopyTableColumn(PatrolServices.TableColumn column)
        {
            // The copy gives each plan row its own TableColumn, whose Value can be set without
            // touching the schema returned by the service.
            return new TableColumn()
            {
                Name = column.Name,
                DataType = column.DataType,
                Length = column.Length,
                CanBeNull = column.CanBeNull,
                DefaultValue = column.DefaultValue,
                Value = column.Value,
                Images = column.Images,
                ImageUrls = column.ImageUrls,
            };
        }
        /// <summary>
        /// Leaves the draw object with no handlers, FreeHandPoint mode and disabled; each start
        /// method re-enables it and registers its own handlers.
        /// </summary>
        public void initDraw()
        {
            //使绘制对象产生效果
            viewManager.DrawObject.IsEnabled = true;
            GraphicsLayer graphicsLayer = BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer;
            graphicsLayer.ClearGraphics();
            viewManager.RemoveDrawEvent();
            viewManager.DrawObject.Deactivate();
            // The mode is reset while the object is enabled, and it is disabled only as the last
            // step.
            viewManager.DrawObject.DrawMode = DrawMode.FreeHandPoint;
            viewManager.DrawObject.IsEnabled = false;
        }
        private string MapPointToString(MapPoint point)
        {
            // A null point gives an empty string; (10.5, 20) gives "10.5,20" in the current
            // culture's number format.
            string result = string.Empty;
            if (point != null)
            {
                result = point.X + "," + point.Y;
            }
            return result;
        }
        private MapPoint StringToMapPoint(string pointStr)
        {
            MapPoint result = new MapPoint();
            // Requires a comma after the first character; otherwise a default MapPoint is
            // returned. The two parts are parsed with the current culture.
            if (!string.IsNullOrEmpty(pointStr) && pointStr.IndexOf(',') > 0)
            {
                result = new MapPoint(Convert.ToDouble(pointStr.Split(',')[0]), Convert.ToDouble(pointStr.Split(',')[1]));
            }
            return result;
        }

    }
}
