/*
 * Shows a grid of events loaded from the event service and lets the user add, delete, hand over,
 * archive, view, export and locate them on the map. Start creates the shared BaseEventManager once
 * and runs Init, which builds the XAML, hooks the service completion handlers and makes the first
 * request. Every action is an asynchronous call whose Completed handler shows a message or opens a
 * popup, and success callbacks from popups and deletes call requestData to reload the grid. Start
 * must run before any other member, because they all use bem and the named XAML elements.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using GDev.PopupBox;
using SessionManage;
using PanelManage;
using MapGISClientControl;
using C1.Silverlight.DataGrid;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Symbols;
using System.Windows.Media;
using System.Windows.Data;
using K9PatrolManage.EventService;
using C1.Silverlight;
using K9PatrolManage.EventProcessor;
using static MapGISClientControl.BaseToolBar;

namespace K9PatrolManage
{
    public partial class UndoingManager : UserControl
    {
        /// <summary>
        /// Shared manager that holds the service client Esc and the current EventMan. It stays null
        /// until Start, and its being non-null is what keeps Init from running twice.
        /// </summary>
        private BaseEventManager bem = null;
        /// <summary>
        /// When true, requestData asks for the events of all users. The Loaded handler then also
        /// hides the add button and grid columns 12 and 13.
        /// </summary>
        private bool isAll = false;
        /// <summary>
        /// Backing field for CurrentCenter. locationDetail_Click sets it, and the later
        /// ExtentChanged handler reads it.
        /// </summary>
        private MapPoint m_CurrentCenter;

        /// <summary>
        /// Only the first call creates bem and runs Init. Later calls just overwrite isAll, which
        /// takes effect on the next requestData.
        /// </summary>
        public void Start(EventMan man,bool isAll)
        {
            this.isAll = isAll;
            if (bem == null)
            {
                // requestData is handed to the manager as its reload callback.
                bem = new BaseEventManager(man, requestData);
                Init();
            }
        }

        protected void Init()
        {
            // InitializeComponent runs here, not in a constructor, so _dataGrid, undoingLoading
            // and imgAdd exist only after Start.
            InitializeComponent();
            undoingLoading.CloseTip();
            this.Loaded += UndoingEvent_Loaded;
            // Because Init runs once, each completion handler is attached to the shared client
            // exactly once. This lambda hides the loading tip, then either shows the error or
            // binds the result into the grid and pager.
            bem.Esc.GetUndoingEventsCompleted += (sender, e) =>
            {
                undoingLoading.Hide();
                if (e.Error != null)
                {
                    C1MessageBox.Show(e.Error.Message);
                    return;
                }
                bem.BindData(e.Result, _dataGrid, dpUndoing);
            };
            bem.Esc.GetFlowNamesByUserIDCompleted += Esc_GetFlowNamesByUserIDCompleted;
            bem.Esc.GetStepHandoverInfoCompleted += Esc_GetStepHandoverInfoCompleted;
            bem.Esc.ArchiveCaseCompleted += (s, a) => C1.Silverlight.C1MessageBox.Show(a.Error == null ? "完成事件归档！" : a.Error.Message);
            // The first load is requested only after the handlers are attached, so its completion
            // cannot be missed.
            requestData();
        }

        private void UndoingEvent_Loaded(object sender, RoutedEventArgs e)
        {
            // Columns are addressed by index, so reordering the XAML columns changes which ones
            // are hidden here. These are the same two columns hidden below when the user lacks the
            // 事件移交 function.
            if (isAll || bem.Man.IsReadonly)
            {
                imgAdd.Visibility = Visibility.Collapsed;
                _dataGrid.Columns[12].Visibility = Visibility.Collapsed;
                _dataGrid.Columns[13].Visibility = Visibility.Collapsed;
            }
            // An admin passes every function check, here and in the click handlers.
            if (!UserFunctionQuery.HasFunction("事件添加") && !SessionManage.UserFunctionQuery.IsAdmin())
            {
                imgAdd.Visibility = Visibility.Collapsed;

            }
            if (!UserFunctionQuery.HasFunction("事件移交") && !SessionManage.UserFunctionQuery.IsAdmin())
            {
                _dataGrid.Columns[12].Visibility = Visibility.Collapsed;
                _dataGrid.Columns[13].Visibility = Visibility.Collapsed;
            }
        }
        protected void requestData()
        {
            // An empty ID asks for every user's events; otherwise only this manager's ManID is
            // sent.
            bem.Esc.GetUndoingEventsAsync(isAll? "":bem.Man.ManID);
            undoingLoading.Show();
        }

        /// <summary>
        /// 增加事件
        /// </summary>
        protected void imgAdd_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The add dialog is not opened here. It opens in Esc_GetFlowNamesByUserIDCompleted
            // once the allowed flows arrive.
            bem.Esc.GetFlowNamesByUserIDAsync(SessionManage.Session.UserInfo.UserID);
        }

        /// <summary>
        /// 获得用户权限内的业务流程完成
        /// </summary>
        void Esc_GetFlowNamesByUserIDCompleted(object sender, GetFlowNamesByUserIDCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                C1MessageBox.Show(e.Error.Message);
                return;
            }
            // A null or empty flow list is treated as having no right to add events.
            if (e.Result == null || e.Result.Count == 0)
            {
                C1MessageBox.Show("无添加事件权限,如有疑问请与管理员联系！");
            }
            else
            {
                AddEvent addEvent = new AddEvent(e.Result);
                // A successful add reloads the grid.
                addEvent.AddSuccessed += (s, a) => requestData();
                BaseViewManager.OpenModalPopupBox1(addEvent, "新增案件", true, MapGISClientControl.PopupBoxEffect.DoubleCurtain, 400, 400);
            }
        }

        /// <summary>
        /// 删除事件
        /// </summary>
        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {

            // Permission is checked again at click time because the Loaded handler hides the
            // delete button by the view and the 事件移交 function, not by 事件删除.
            if (!UserFunctionQuery.IsAdmin() && !UserFunctionQuery.HasFunction("事件删除"))
            {
                C1.Silverlight.C1MessageBox.Show("对不起，您无权进行此项操作，请联系管理员。");
                return;
            }
            C1MessageBox.Show("确认删除此条记录？", "删除", C1MessageBoxButton.YesNo, C1MessageBoxIcon.Info, r =>
            {
                if (r == MessageBoxResult.Yes)
                {
                    // The clicked button finds its grid cell, and the cell's row DataItem is the
                    // EventInfo whose CaseNo is deleted.
                    DataGridCell currentCell = _dataGrid.GetCellFromFrameworkElement(sender as Button);
                    EventServiceClient esc = this.bem.Esc;
                    // The handler variable is declared first so the lambda can unsubscribe itself;
                    // it rides as the call's user state, so each delete gets exactly its own result
                    // callback, and repeated deletes do not stack handlers on the shared client.
                    EventHandler<DeleteEventByCaseNoCompletedEventArgs> deleteCompleted = null;
                    deleteCompleted = (s, a) =>
                    {
                        // The shared client raises this event for every delete call. Comparing
                        // UserState with this handler lets each delete react only to its own
                        // result.
                        if (a.UserState != (object)deleteCompleted) return;
                        esc.DeleteEventByCaseNoCompleted -= deleteCompleted;
                        if (a.Error == null && a.Result)
                        {
                            C1.Silverlight.C1MessageBox.Show("删除成功");
                            this.requestData();
                        }
                        else
                        {
                            C1.Silverlight.C1MessageBox.Show("删除失败");
                        }
                    };
                    esc.DeleteEventByCaseNoCompleted += deleteCompleted;
                    // The handler itself is passed as the user state that the check above compares
                    // against.
                    this.bem.Esc.DeleteEventByCaseNoAsync((currentCell.Row.DataItem as EventInfo).CaseNo, deleteCompleted);
                }
            });
        }

        private void lnkHandover_Click(object sender, RoutedEventArgs e)
        {
            if (!UserFunctionQuery.IsAdmin() && !UserFunctionQuery.HasFunction("事件移交"))
            {
                C1.Silverlight.C1MessageBox.Show("对不起，您无权进行此项操作，请联系管理员。");
                return;
            }
            // The EventInfo of the clicked row is sent as user state so the completion handler
            // knows which case to archive or hand over.
            DataGridCell currentCell = _dataGrid.GetCellFromFrameworkElement(sender as HyperlinkButton);
            EventInfo eventInfo = currentCell.Row.DataItem as EventInfo;
            bem.Esc.GetStepHandoverInfoAsync(eventInfo.ID0, eventInfo);
        }

        private void Esc_GetStepHandoverInfoCompleted(object sender, GetStepHandoverInfoCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                C1MessageBox.Show(e.Error.Message);
                return;
            }
            // With no Forward direction the case is at the end of its workflow, so archiving is
            // offered instead of the handover dialog. The archive result message comes from the
            // handler attached in Init.
            if (!e.Result.HandoverDirections.ContainsKey(HandoverDirection.Forward))
            {
                C1MessageBox.Show("已达到工作流终点，无法向下移交。是否归档？", "移交事件", C1MessageBoxButton.YesNo, C1MessageBoxIcon.Info, r =>
                {
                    if (r == MessageBoxResult.Yes)
                    {
                        bem.Esc.ArchiveCaseAsync((e.UserState as EventInfo).CaseNo);
                    }
                });
                return;
            }
            // The handover dialog uses ID0, while archive, delete and detail use CaseNo.
            CaseHandover caseHandover = new CaseHandover((e.UserState as EventInfo).ID0, e.Result);
            // The list is reloaded after a successful handover.
            caseHandover.HandoverSuccessed += (s, a) => requestData();
            BaseViewManager.OpenModalPopupBox1(caseHandover, "事件移交", true, MapGISClientControl.PopupBoxEffect.DoubleCurtain, 740, 480);
        }
        /// <summary>
        /// 查看详情
        /// </summary>
        protected void hyplkbtnDetail_Click(object sender, RoutedEventArgs e)
        {
            DataGridCell currentCell = _dataGrid.GetCellFromFrameworkElement(sender as HyperlinkButton);
            // Details are looked up by the row's CaseNo through the manager.
            bem.ShowDetail((currentCell.Row.DataItem as EventInfo).CaseNo);
        }
        /// <summary>
        /// 导出
        /// </summary>
        public void Export()
        {
            // SourceCollection is the unpaged source behind the PagedCollectionView, so every
            // loaded row is exported, not just the visible page. This relies on the bound source
            // being a List<EventInfo>.
            List<EventInfo> sources = (_dataGrid.ItemsSource as PagedCollectionView).SourceCollection as List<EventInfo>;
            List<System.Collections.IDictionary> dicData = new List<System.Collections.IDictionary>();
            foreach (EventInfo eventInfo in sources)
            {
                // Each row becomes one dictionary whose keys serve as the Excel column headers.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("状态", eventInfo.StateFlag);
                dic.Add("事件名称", eventInfo.CASENAME);
                dic.Add("编号", eventInfo.CaseNo);
                dic.Add("业务类型", eventInfo.FlowName);
                dic.Add("上报时间", eventInfo.HAPPENTIME.ToString());
                dic.Add("路段名", eventInfo.EVENT_ROAD);
                dic.Add("管线巡查内容", eventInfo.EVENT_DETAIL);
                dic.Add("当前环节", eventInfo.ActiveName);
                dic.Add("上报人", eventInfo.REPORT_NAME);
                dic.Add("总/剩", eventInfo.TimeLimit);
                dic.Add("前承办人", eventInfo.PreStepUnderTakenManName);
                dicData.Add(dic);
            }
            Utility.ExportExcel(dicData);
        }

        /// <summary>
        /// 定位
        /// </summary>
        private void locationDetail_Click(object sender, RoutedEventArgs e)
        {
            if (sender as HyperlinkButton == null)
            {
                C1MessageBox.Show("取详情失败，无法定位！");
                return;
            }
            DataGridCell currentCell = _dataGrid.GetCellFromFrameworkElement(sender as HyperlinkButton);
            // Event_Position is expected as "x,y". A null value becomes an empty string so the
            // comma test below can run on it.
            string CurrentCenterPos = (currentCell.Row.DataItem as EventInfo).Event_Position != null && (currentCell.Row.DataItem as EventInfo).Event_Position != "" ? (currentCell.Row.DataItem as EventInfo).Event_Position : "";
            string title = (currentCell.Row.DataItem as EventInfo).CASENAME != null && (currentCell.Row.DataItem as EventInfo).CASENAME != "" ? (currentCell.Row.DataItem as EventInfo).CASENAME : "未填写详情:" + (currentCell.Row.DataItem as EventInfo).CaseNo;

            double x, y;
            // For example, "12.5,30.1" gives x = 12.5 and y = 30.1. "12.5" has no comma and is
            // rejected. "1,2,3" uses only the first two parts.
            if (CurrentCenterPos.IndexOf(",") < 0 || !double.TryParse(CurrentCenterPos.Split(',')[0], out x) || !double.TryParse(CurrentCenterPos.Split(',')[1], out y))
            {
                C1MessageBox.Show("坐标信息为“" + CurrentCenterPos + "”，请规范上传坐标信息！");
                return;
            }
            // A zero in either coordinate is treated as having no usable location.
            if (x == 0 || y == 0)
            {
                C1MessageBox.Show("坐标为“" + CurrentCenterPos + "”，无法定位！");
                return;
            }

            CurrentCenter = new MapPoint(Convert.ToDouble(CurrentCenterPos.Split(',')[0]), Convert.ToDouble(CurrentCenterPos.Split(',')[1]));
            // Zooming in by halving the resolution raises ExtentChanged, and that handler does the
            // pan, so the pan comes after the zoom.
            DrawMap.ZoomToResolution(DrawMap.Resolution / 2);
            DrawMap.ExtentChanged += DrawMap_ExtentChanged;

            SimpleMarkerSymbol simpleMarkerSymbol = new SimpleMarkerSymbol();
            simpleMarkerSymbol.Color = new SolidColorBrush(Colors.Red);
            Graphic graphic = new Graphic()
            {
                Geometry = CurrentCenter,
                Symbol = simpleMarkerSymbol
            };
            (DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(graphic);
            // The label shows CASENAME, or "未填写详情:" plus CaseNo when the name is empty. After both
            // graphics are added, the method closes the BoxPage reached by walking up from the
            // hosting C1TabItem, so it requires this control to sit in exactly that parent chain.
            TextSymbol txt = new TextSymbol();
            txt.FontFamily = new FontFamily("Verdana");
            txt.Foreground = new SolidColorBrush(Colors.Red);
            txt.FontSize = 10;
            txt.Text = title;
            (DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(new Graphic()
            {
                Geometry = CurrentCenter,
                Symbol = txt
            });
            ((((((this.Parent as C1TabItem).Parent as C1TabControl).Parent as Grid).Parent as UserControl).Tag as BoxPage)).Close();
        }

        void DrawMap_ExtentChanged(object sender, ExtentEventArgs e)
        {
            // The handler removes itself after the first pan, so later extent changes made by the
            // user do not snap the map back to the event.
            DrawMap.PanTo(CurrentCenter);
            DrawMap.ExtentChanged -= DrawMap_ExtentChanged;
        }

        /// <summary>
        /// Plain property over m_CurrentCenter, shared between the click handler and the extent
        /// handler.
        /// </summary>
        public MapPoint CurrentCenter
        {
            get { return m_CurrentCenter; }
            set { m_CurrentCenter = value; }
        }
    }
}
