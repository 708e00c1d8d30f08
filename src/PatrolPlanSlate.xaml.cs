/*
 * Shows the patrol plans held by the patrol service in a paged grid, for one plan type chosen from
 * a tree. The tree is built from plan-type metadata grouped by area type ("点范围", "线范围", "区范围").
 * Choosing a leaf fills the shared Current* fields, and every later handler reads them to pick the
 * service call and the row model type (PatrolPieceModel, PatrolLinePieceModel or PatrolAreaModel).
 * Row checkboxes collect IDs in PlanItemIDs, which delete and assign act on. Row links open
 * details, events or feedback, or draw the plan's geometry on the shared map. OpenService must run
 * before any service call, and Loaded calls it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using MapGISClientControl;
using PanelManage;
using C1.Silverlight.DataGrid;
using K9PatrolManage.PatrolServices;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.Symbols;
using Zondy.MapGIS.CIVClient;
using SessionManage;
using C1.Silverlight;
using C1.Silverlight.Extended;
using System.ComponentModel;
using C1.Silverlight.DataGrid.Ria;
using System.Windows.Data;
using GDev.PopupBox;
using K9PatrolManage.EventProcessor;


namespace K9PatrolManage
{
    /// <summary>
    /// 巡检计划展板主界面
    /// </summary>
    public partial class PatrolPlanSlate : UserControl
    {
       
        /// <summary>
        /// 巡检计划类型
        /// </summary>
        private List<PatrolServices.PTMTTBL> metaList = new List<PatrolServices.PTMTTBL>();

        /// <summary>
        /// Holds one entry per case built from the last GetCaseLinks reply. Each entry is the first
        /// link of a run of links that share a CaseNo, and its GUID is overwritten with that run's
        /// joined "word:value;" text.
        /// </summary>
        private List<EventLink> usedLinks = new List<EventLink>();

        /// <summary>
        /// Rows per grid page. Each list reply recomputes it from the grid height, so this starting
        /// value only lasts until the first reply.
        /// </summary>
        private int PageSize = 20;

        /// <summary>
        /// 当前选中的表名称
        /// </summary>
        private string CurrentTableName = string.Empty;

        /// <summary>
        /// 当前选中表的唯一编码
        /// </summary>
        private int CurrentTableID = 0;

        /// <summary>
        /// 当前选择区域类型
        /// </summary>
        private string CurrentAreaType = string.Empty;

        /// <summary>
        /// 当前选择的设备类型
        /// </summary>
        private string CurrentEquipType = string.Empty;

        /// <summary>
        /// 当前图层编号
        /// </summary>
        private int CurrentLayerID = -1;

        /// <summary>
        /// 存放被选中的记录ID
        /// </summary>
        private List<int> PlanItemIDs = new List<int>();

        /// <summary>
        /// ID of the line plan whose Locate link was clicked last. LocateToMap's line case reads it
        /// to ask for that line's arrival points.
        /// </summary>
        private int lineplanID = 0;

        /// <summary>
        /// Point that the point case of LocateToMap draws and zooms around.
        /// drawMap_PointExtentChanged pans back to it once the zoom has finished.
        /// </summary>
        private MapPoint CurrentCenter = new MapPoint();

        /// <summary>
        /// 视图管理器
        /// </summary>
        private ViewManager viewManager;

        /// <summary>
        /// 面板管理器
        /// </summary>
        private PanelManage.PanelManage panelManage;

        /// <summary>
        /// 巡检服务客户端
        /// </summary>
        private PatrolServiceClient patrolService;

        /// <summary>
        /// Only stores the managers and hides the loading tip. Service creation, tree loading,
        /// sizing and button wiring wait for Loaded, which needs the view manager's actual size.
        /// </summary>
        public PatrolPlanSlate(ViewManager viewManager, PanelManage.PanelManage panelManage)
        {
            InitializeComponent();
            this.pmLoad.CloseTip();
            this.viewManager = viewManager;
            this.panelManage = panelManage;
            this.Loaded += new RoutedEventHandler(PatrolPlanSlate_Loaded);
            bool designTime = DesignerProperties.GetIsInDesignMode(this);
        }

        /// <summary>
        /// The service client must exist before GetMetaTypePlans sends its request, so the order of
        /// the first two calls matters. The sizes follow the view manager: an ActualHeight of 800
        /// gives a grid 585 high and a tree 620 high, and an ActualWidth of 1200 gives a grid 810
        /// wide.
        /// </summary>
        private void PatrolPlanSlate_Loaded(object sender, RoutedEventArgs e)
        {
            OpenService();
            GetMetaTypePlans(); //查询巡检类型，作为树加载
            //根据viewManager调整表格大小
            this._dataGrid.Height = viewManager.ActualHeight - 215;
            this._dataGrid.Width = viewManager.ActualWidth - 390;
            this.TreeOfLife.Height = viewManager.ActualHeight - 180;
            //为分页控件事件绑定函数
            this._dataPager.PageIndexChanged += new EventHandler<EventArgs>(_dataPager_PageIndexChanged);
            //为gridView加载后事件绑定函数
            this._dataGrid.LoadedRowPresenter += new EventHandler<DataGridRowEventArgs>(_dataGrid_LoadedRowPresenter);
            //权限控制
            if (!UserFunctionQuery.IsAdmin() && !UserFunctionQuery.HasFunction("添加巡线计划"))
            {
                this.ImgQueryAddPlan.MouseLeftButtonDown += new MouseButtonEventHandler(NoFunctions);
            }
            else
            {
                this.ImgQueryAddPlan.MouseLeftButtonDown += new MouseButtonEventHandler(ImgQueryAddPlan_MouseLeftButtonDown);
            }
            if (!UserFunctionQuery.IsAdmin() && !UserFunctionQuery.HasFunction("分配巡线计划"))
            {
                this.imgAssign.MouseLeftButtonDown += new MouseButtonEventHandler(NoFunctions);
            }
            else
            {
                this.imgAssign.MouseLeftButtonDown += new MouseButtonEventHandler(imgAssign_MouseLeftButtonDown);
            }
            if (!UserFunctionQuery.IsAdmin() && !UserFunctionQuery.HasFunction("删除巡线计划"))
            {
                this.imgDelete.MouseLeftButtonDown += new MouseButtonEventHandler(NoFunctions);
            }
            else
            {
                this.imgDelete.MouseLeftButtonDown += new MouseButtonEventHandler(imgDelete_MouseLeftButtonDown);
            }
            this.imgRefresh.MouseLeftButtonDown += new MouseButtonEventHandler(imgRefresh_MouseLeftButtonDown);
        }



        /// <summary>
        /// Used in place of the real handler on the add, assign and delete buttons when the user is
        /// not an admin and lacks the named function. Those buttons then only show this refusal.
        /// </summary>
        private void NoFunctions(object sender, MouseButtonEventArgs e)
        {
            C1MessageBox.Show("对不起，您无权进行此项操作，请联系管理员。");
        }

        /// <summary>
        /// 修改明细行背景色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _dataGrid_LoadedRowPresenter(object sender, DataGridRowEventArgs e)
        {
            // Sets the row colour only for point and line plans; area rows keep their default
            // style. A point row gets the normal style when IsNormal is set or strAssignType is
            // "常规分配", and the other style only for "临时分配", so any other value leaves its style
            // unchanged. A line row gets the other style for anything that is not normal.
            if (CurrentAreaType == "点范围" || CurrentAreaType == "线范围")
            {
                if(CurrentAreaType == "点范围")
                {
                    PatrolPieceModel model = e.Row.DataItem as PatrolPieceModel;
                    if (model.IsNormal || model.strAssignType == "常规分配")
                    {
                        e.Row.CellStyle = Application.Current.Resources["NormalRowStyle"] as Style;
                    }
                    else if (model.strAssignType == "临时分配")
                    {
                        e.Row.CellStyle = Application.Current.Resources["NotNormalRowStyle"] as Style;
                    }
                }
                else
                {
                    PatrolLinePieceModel model = e.Row.DataItem as PatrolLinePieceModel;
                    if (model.IsNormal || model.strAssignType == "常规分配")
                    {
                        e.Row.CellStyle = Application.Current.Resources["NormalRowStyle"] as Style;
                    }
                    else
                    {
                        e.Row.CellStyle = Application.Current.Resources["NotNormalRowStyle"] as Style;
                    }
                }
                
            }
            
        }
        /// <summary>
        /// 创建新的服务客户端
        /// </summary>
        private void OpenService()
        {
            // Builds the client from the session's server URL with "/PatrolService.svc" appended.
            // Every request and completion handler in this control goes through this single
            // client.
            patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgRefresh_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clears the selection before reloading, because the new rows come back with their
            // boxes cleared. Setting chkAll to true first makes the following false a real change,
            // so handlers bound to that change still run when the box was already clear. The
            // reload then takes the area list or the current table, following CurrentAreaType.
            PlanItemIDs.Clear();
            this.chkAll.IsChecked = true;
            this.chkAll.IsChecked = false;

            if (CurrentAreaType == "区范围")
                QueryAreaPlans();
            else
                QueryPlanByTableName(CurrentTableName);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void imgDelete_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Deletes nothing without at least one ticked row. The request is sent only after the
            // user answers Yes; No and Cancel do nothing. Removing the handler before adding it
            // keeps exactly one subscription, however many times the user deletes, so each reply
            // is handled once.
            if (PlanItemIDs.Count > 0)
            {
                C1.Silverlight.C1MessageBox.Show("删除所选计划?", "确认删除所选计划", C1MessageBoxButton.YesNoCancel, C1MessageBoxIcon.Question,
                (result) =>
                {
                    if (result == MessageBoxResult.Yes)
                    {
                        if (CurrentAreaType == "区范围")
                        {
                            this.patrolService.DeleteAreaPlanAsync(PlanItemIDs);
                            this.patrolService.DeleteAreaPlanCompleted -= new EventHandler<DeleteAreaPlanCompletedEventArgs>(patrolService_DeleteAreaPlanCompleted);
                            this.patrolService.DeleteAreaPlanCompleted += new EventHandler<DeleteAreaPlanCompletedEventArgs>(patrolService_DeleteAreaPlanCompleted);
                        }
                        else
                        {
                            this.patrolService.DeleteRowPlanFromTableAsync(CurrentTableName, PlanItemIDs, CurrentAreaType);
                            this.patrolService.DeleteRowPlanFromTableCompleted -= new EventHandler<DeleteRowPlanFromTableCompletedEventArgs>(patrolService_DeleteRowPlanFromTableCompleted);
                            this.patrolService.DeleteRowPlanFromTableCompleted += new EventHandler<DeleteRowPlanFromTableCompletedEventArgs>(patrolService_DeleteRowPlanFromTableCompleted);
                        }

                    }
                });
            }
            else
            {
                C1MessageBox.Show("请勾选将要删除的计划!");
            }

        }

        /// <summary>
        /// 删除计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_DeleteAreaPlanCompleted(object sender, DeleteAreaPlanCompletedEventArgs e)
        {
            try
            {
                // Only on ErrorMsg.Success are the selection and the master box reset and the area
                // list reloaded. Any other result only shows a failure message, and the grid and
                // PlanItemIDs stay as they were.
                if (e.Result == ErrorMsg.Success)
                {
                    PlanItemIDs.Clear();
                    this.chkAll.IsChecked = true;
                    this.chkAll.IsChecked = false;

                    //通过区域类型查询计划列表.
                    QueryAreaPlans();
                }
                else
                {
                    C1MessageBox.Show("删除计划失败！");
                }
            }
            catch
            {
                C1MessageBox.Show("删除计划发生异常，请检查服务配置！");
            }
        }

        /// <summary>
        /// 删除计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_DeleteRowPlanFromTableCompleted(object sender, DeleteRowPlanFromTableCompletedEventArgs e)
        {
            try
            {
                // Works like the area version but reloads the current table. It hides the loading
                // tip on success, on failure and in the catch, so the tip never stays up after the
                // reply.
                if (e.Result == ErrorMsg.Success)
                {
                    PlanItemIDs.Clear();
                    this.chkAll.IsChecked = true;
                    this.chkAll.IsChecked = false;

                    QueryPlanByTableName(CurrentTableName);
                }
                else
                {
                    C1MessageBox.Show("删除计划失败！");
                }
                pmLoad.Hide();
            }
            catch
            {
                C1MessageBox.Show("删除计划发生异常，请检查服务配置！");
                pmLoad.Hide();
            }
        }

        /// <summary>
        /// 分配
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void imgAssign_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Hands the current type, table and selected IDs to the assignment panel in a 450 by
            // 385 modal box. When the box closes, box_CloseComplete reloads the list so new
            // assignments show.
            PointAssignment assign = new PointAssignment(CurrentAreaType, CurrentTableID, CurrentTableName, PlanItemIDs);
            BoxPage box = viewManager.OpenModalPopupBox1(assign, "分配" + CurrentTableName, false, PopupBoxEffect.SlideLeft, 450, 385);
            box.CloseComplete += new EventHandler(box_CloseComplete);
        }


        /// <summary>
        /// 关闭分配巡检区域人员面板，打开刷新分配页面.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void box_CloseComplete(object sender, EventArgs e)
        {
            // Runs whenever the assign box closes, whether or not anything was assigned. It resets
            // the selection the same way as refresh, then reloads the list for the current area
            // type.
            PlanItemIDs.Clear();
            this.chkAll.IsChecked = true;
            this.chkAll.IsChecked = false;

            //通过区域类型查询计划列表.
            if (CurrentAreaType == "区范围")
                QueryAreaPlans();
            else
                QueryPlanByTableName(CurrentTableName);
        }

        /// <summary>
        ///  分頁索引改變方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _dataPager_PageIndexChanged(object sender, EventArgs e)
        {
            // The new page shows other rows, so IDs ticked on the old page are dropped. Otherwise
            // a delete or assign would act on rows the user can no longer see.
            PlanItemIDs.Clear();
            this.chkAll.IsChecked = false;
        }

        /// <summary>
        /// 查询设备/添加计划面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ImgQueryAddPlan_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Needs a chosen plan type. A point type also needs a layer ID above zero, because the
            // toolbar receives CurrentLayerID to find its devices. On success the plan toolbar
            // opens in a fixed, resizable window with a 220 height limit. The BoxPage hosting this
            // slate is then closed through Tag, which the opener must have set to that BoxPage.
            if (!string.IsNullOrEmpty(CurrentTableName) && !string.IsNullOrEmpty(CurrentAreaType))
            {
                if (CurrentAreaType == "点范围" && CurrentLayerID <= 0)
                {
                    C1MessageBox.Show("设备不在图层中，请修正并确认巡检设备!");
                }
                else
                {
                    ContentWindow contentWindow = new ContentWindow(panelManage, "制定巡检计划");
                    contentWindow.TargetMaxHeight = 220;
                    contentWindow.Title = "制定巡检计划";
                    contentWindow.IsDraggable = false;
                    contentWindow.IsWidthResizeable = true;
                    contentWindow.IsHeightResizeable = true;
                    contentWindow.VerticalContentAlignment = System.Windows.VerticalAlignment.Top;
                    //传递制定巡检计划面板和区域类型
                    PatrolPlanToolbar patrolPlanTb = new PatrolPlanToolbar(viewManager, panelManage, CurrentTableName, CurrentAreaType, CurrentEquipType, CurrentLayerID);
                    contentWindow.Content = patrolPlanTb;
                    contentWindow.IsOpen = true;
                    (this.Tag as BoxPage).Close();
                }
            }
            else
            {
                 C1MessageBox.Show("请在左侧树中选择巡检类型");
            }
        }

        /// <summary>
        /// 获取数据库中巡检类型
        /// </summary>
        private void GetMetaTypePlans()
        {
            // Starts the metadata request that the plan tree is built from. Each call adds one
            // more handler to the completed event.
            patrolService.GetMetaTypePlansAsync();
            patrolService.GetMetaTypePlansCompleted += new EventHandler<GetMetaTypePlansCompletedEventArgs>(patrolService_GetMetaTypePlansCompleted);
        }

        /// <summary>
        /// Builds the tree only on ErrorMsg.Success. Any other result leaves metaList and the tree
        /// untouched and shows no message; an exception shows the service message.
        /// </summary>
        private void patrolService_GetMetaTypePlansCompleted(object sender, GetMetaTypePlansCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success)
                {
                    this.metaList = e.metaTypePlans;
                    GeneratePlanTree();
                }
            }
            catch
            {
                C1MessageBox.Show("未查询到巡检计划，请检查服务配置。");
            }
        }

        /// <summary>
        /// 生成巡检计划树
        /// </summary>
        private void GeneratePlanTree()
        {
            // Builds three roots, one per area type, each two levels deep. A parent row has its
            // own area type string as StrParentTabelName. A child row has a parent's
            // StrPlanTableName as its StrParentTabelName. For example, a point row "Valves" with
            // parent "点范围" and a row "Gate valves" with parent "Valves" give 设备巡检 > Valves > Gate
            // valves. Rows nested deeper than that are not shown. Each root is added even when no
            // rows match, and roots carry no Tag.
            if (metaList.Count > 0)
            {
                var meta_point = from meta in metaList.AsEnumerable() where meta.StrAreaType == "点范围" select meta;
                var meta_line = from meta in metaList.AsEnumerable() where meta.StrAreaType == "线范围" select meta;
                var meta_area = from meta in metaList.AsEnumerable() where meta.StrAreaType == "区范围" select meta;

                if (meta_point != null)
                {
                    TreeViewItem root1 = new TreeViewItem();
                    root1.Header = "设备巡检";
                    root1.Style = (Style)(Application.Current.Resources["detailTreeViewItemStyle"]);
                    root1.IsExpanded = true;

                    var speciality_item = from child in meta_point where child.StrParentTabelName == "点范围" select child;

                    foreach (PatrolServices.PTMTTBL parent in speciality_item)
                    {
                        TreeViewItem specialTreeViewItem = new TreeViewItem();
                        specialTreeViewItem.Header = parent.StrPlanTableName;
                        specialTreeViewItem.Tag = parent;
                        specialTreeViewItem.Style = (Style)(Application.Current.Resources["detailTreeViewItemStyle"]);
                        specialTreeViewItem.IsExpanded = true;


                        foreach (PatrolServices.PTMTTBL child in meta_point)
                        {
                            if (child.StrParentTabelName == parent.StrPlanTableName)
                            {
                                TreeViewItem pointTreeViewItem = new TreeViewItem();
                                pointTreeViewItem.Header = child.StrPlanTableName;
                                pointTreeViewItem.Tag = child;
                                pointTreeViewItem.Style = (Style)(Application.Current.Resources["detailTreeViewItemStyle"]);
                                specialTreeViewItem.Items.Add(pointTreeViewItem);
                            }
                        }

                        root1.Items.Add(specialTreeViewItem);
                    }

                    TreeOfLife.Items.Add(root1);
                }

                if (meta_line != null)
                {
                    TreeViewItem root1 = new TreeViewItem();
                    root1.Header = "路径巡检";
                    root1.Style = (Style)(Application.Current.Resources["detailTreeViewItemStyle"]);
                    root1.IsExpanded = true;

                    var speciality_item = from child in meta_line where child.StrParentTabelName == "线范围" select child;

                    foreach (PatrolServices.PTMTTBL parent in speciality_item)
                    {

                        TreeViewItem specialTreeViewItem = new TreeViewItem();
                        specialTreeViewItem.Header = parent.StrPlanTableName;
                        specialTreeViewItem.Tag = parent;
                        specialTreeViewItem.Style = (Style)(Application.Current.Resources["detailTreeViewItemStyle"]);
                        specialTreeViewItem.IsExpanded = true;


                        foreach (PatrolServices.PTMTTBL child in meta_line)
                        {
                            if (child.StrParentTabelName == parent.StrPlanTableName)
                            {
                                TreeViewItem pointTreeViewItem = new TreeViewItem();
                                pointTreeViewItem.Header = child.StrPlanTableName;
                                pointTreeViewItem.Tag = child;
                                pointTreeViewItem.Style = (Style)(Application.Current.Resources["detailTreeViewItemStyle"]);
                                specialTreeViewItem.Items.Add(pointTreeViewItem);
                            }
                        }

                        root1.Items.Add(specialTreeViewItem);
                    }

                    TreeOfLife.Items.Add(root1);
                }

                if (meta_area != null)
                {
                    TreeViewItem root1 = new TreeViewItem();
                    root1.Header = "区域巡检";
                    root1.Style = (Style)(Application.Current.Resources["detailTreeViewItemStyle"]);
                    root1.IsExpanded = true;

                    var speciality_item = from child in meta_area where child.StrParentTabelName == "区范围" select child;

                    foreach (PatrolServices.PTMTTBL parent in speciality_item)
                    {

                        TreeViewItem specialTreeViewItem = new TreeViewItem();
                        specialTreeViewItem.Header = parent.StrPlanTableName;
                        specialTreeViewItem.Tag = parent;
                        specialTreeViewItem.Style = (Style)(Application.Current.Resources["detailTreeViewItemStyle"]);
                        specialTreeViewItem.IsExpanded = true;


                        foreach (PatrolServices.PTMTTBL child in meta_area)
                        {
                            if (child.StrParentTabelName == parent.StrPlanTableName)
                            {
                                TreeViewItem pointTreeViewItem = new TreeViewItem();
                                pointTreeViewItem.Header = child.StrPlanTableName;
                                pointTreeViewItem.Tag = child;
                                pointTreeViewItem.Style = (Style)(Application.Current.Resources["detailTreeViewItemStyle"]);
                                specialTreeViewItem.Items.Add(pointTreeViewItem);
                            }
                        }

                        root1.Items.Add(specialTreeViewItem);
                    }

                    TreeOfLife.Items.Add(root1);
                }


                TreeOfLife.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(TreeOfLife_SelectedItemChanged);

                
            }
        }

        /// <summary>
        /// Preselects the first top-level item when it carries a PTMTTBL in its Tag. Roots built by
        /// GeneratePlanTree have no Tag, and an empty tree also makes it return, so then nothing is
        /// queried until the user picks an item.
        /// </summary>
        private void TreeOfLife_Loaded(object sender, RoutedEventArgs e)
        {
            if (TreeOfLife.Items.Count == 0 || (TreeOfLife.Items[0] as TreeViewItem).Tag == null)
                return;
            PatrolServices.PTMTTBL meta = ((TreeOfLife.Items[0] as TreeViewItem).Tag as PatrolServices.PTMTTBL);
            CurrentTableName = meta.StrPlanTableName;
            tbkCurrentPlan.Text = CurrentTableName;
            CurrentTableID = meta.NMTID;
            CurrentEquipType = meta.StrEquipmentName;
            CurrentLayerID = meta.NLayerID;
            CurrentAreaType = meta.StrAreaType;
            if (CurrentAreaType == "区范围")//查询所有区域巡检计划
            {
                QueryAreaPlans();
            }
            else
            {
                QueryPlanByTableName(CurrentTableName);
            }
        }

        /// <summary>
        /// 查询选择的计划类型下的所有计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TreeOfLife_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Only items without children are queried, so a parent with no children is queried
            // like a leaf through its own Tag. The Current* fields set here drive every other
            // handler. chkAll is disabled for area plans. An item without a PTMTTBL Tag makes meta
            // null; the exception is swallowed by the empty catch after the selection has already
            // been cleared.
            try
            {
                //如果当前选中的项不为最底层，不查询
                if ((TreeOfLife.SelectedValue as TreeViewItem).Items.Count > 0)
                    return;

                PlanItemIDs.Clear();
                this.chkAll.IsChecked = false;

                //得到本次选中的表名称
                PatrolServices.PTMTTBL meta = ((TreeOfLife.SelectedValue as TreeViewItem).Tag as PatrolServices.PTMTTBL);
                CurrentTableName = meta.StrPlanTableName;
                CurrentTableID = meta.NMTID;
                tbkCurrentPlan.Text = CurrentTableName;

                CurrentEquipType = meta.StrEquipmentName;
                CurrentLayerID = meta.NLayerID;
                CurrentAreaType = meta.StrAreaType;
                if (CurrentAreaType == "区范围")//查询所有区域巡检计划
                {
                    this.chkAll.IsEnabled = false;
                    QueryAreaPlans();
                }
                else
                {
                    this.chkAll.IsEnabled = true;
                    QueryPlanByTableName(CurrentTableName);
                }
            }
            catch { }
            
        }

        /// <summary>
        ///  查询区域巡检计划
        /// </summary>
        private void QueryAreaPlans()
        {
            // Shows the loading tip that the completion handler hides. The handler is detached
            // before it is attached, so repeated queries keep one subscription.
            pmLoad.Show();
            patrolService.GetAreaPlanListAsync();
            patrolService.GetAreaPlanListCompleted -= new EventHandler<GetAreaPlanListCompletedEventArgs>(patrolService_GetAreaPlanListCompleted);
            patrolService.GetAreaPlanListCompleted += new EventHandler<GetAreaPlanListCompletedEventArgs>(patrolService_GetAreaPlanListCompleted);
        }

        /// <summary>
        /// Converts each area with PatrolAreaModel.ConvertTo and pages the result. The page size
        /// allows 28 pixels per row less two rows: a grid 615 high gives Round(21.96) = 22, minus
        /// 2, so 20 rows per page. On a failed result the grid and pager are emptied, so no stale
        /// plans of another type stay on screen.
        /// </summary>
        void patrolService_GetAreaPlanListCompleted(object sender, GetAreaPlanListCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success)
                {
                    List<PatrolAreaModel> models = new List<PatrolAreaModel>();
                    e.areas.ForEach(area =>
                        {
                            PatrolAreaModel model = PatrolAreaModel.ConvertTo(area);
                            models.Add(model);
                        });

                    PagedCollectionView planCV = new PagedCollectionView(models);
                    PageSize = Convert.ToInt32(Math.Round(this._dataGrid.Height / 28)) - 2;
                    planCV.PageSize = PageSize;
                    this._dataGrid.ItemsSource = planCV;
                    this._dataPager.Source = planCV;
                }
                else
                {
                    this._dataGrid.ItemsSource = null;
                    this._dataPager.Source = null;
                    this._dataGrid.Refresh();
                }
                pmLoad.Hide();
            }
            catch
            {
                pmLoad.Hide();
            }
        }


        /// <summary>
        /// 根据表名称查询计划列表.点范围、线范围
        /// </summary>
        /// <param name="TableName"></param>
        private void QueryPlanByTableName(string TableName)
        {
            // Sends the table name twice. The second copy comes back as the reply's UserState,
            // which the completion handler compares with CurrentTableName.
            pmLoad.Show();
            patrolService.GetPlanListFromTableAsync(TableName, TableName);
            patrolService.GetPlanListFromTableCompleted -= new EventHandler<GetPlanListFromTableCompletedEventArgs>(patrolService_GetPlanListFromTableCompleted);
            patrolService.GetPlanListFromTableCompleted += new EventHandler<GetPlanListFromTableCompletedEventArgs>(patrolService_GetPlanListFromTableCompleted);
        }

        /// <summary>
        /// 加载计划列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_GetPlanListFromTableCompleted(object sender, GetPlanListFromTableCompletedEventArgs e)
        {
            try
            {
                // A reply for a table no longer selected is dropped.
                if (!Equals(e.UserState, CurrentTableName))
                    return;
                if (e.Result == ErrorMsg.Success)
                {
                    // The row type is chosen from CurrentAreaType when the result arrives; the
                    // reply is the current table's, so the type is that table's.
                    if (CurrentAreaType == "点范围")
                    {
                        // Point tables become PatrolPieceModel rows. _dataGrid_LoadedRowPresenter
                        // and the row links cast to that type when CurrentAreaType is "点范围", so
                        // the two must agree.
                        List<PatrolPieceModel> models = new List<PatrolPieceModel>();
                        e.pieces.ForEach(piece =>
                            {
                                PatrolPieceModel model = PatrolPieceModel.ConvertToClientClass(piece);
                                models.Add(model);
                            });

                        PagedCollectionView planCV = new PagedCollectionView(models);
                        // Same page size rule as the area list: Round(height / 28) - 2, for
                        // example 20 rows for a 615 pixel grid.
                        PageSize = Convert.ToInt32(Math.Round(this._dataGrid.Height / 28)) - 2;
                        planCV.PageSize = PageSize;
                        this._dataGrid.ItemsSource = planCV;
                        this._dataPager.Source = planCV;
                    }
                    else
                    {
                        // Every type other than point reaches this branch, and area plans never
                        // use this query, so this branch builds line rows as PatrolLinePieceModel.
                        List<PatrolLinePieceModel> models = new List<PatrolLinePieceModel>();
                        e.pieces.ForEach(piece =>
                        {
                            PatrolLinePieceModel model = PatrolLinePieceModel.ConvertToClientClass(piece);
                            models.Add(model);
                        });

                        PagedCollectionView planCV = new PagedCollectionView(models);
                        PageSize = Convert.ToInt32(Math.Round(this._dataGrid.Height / 28)) - 2;
                        planCV.PageSize = PageSize;
                        this._dataGrid.ItemsSource = planCV;
                        this._dataPager.Source = planCV;
                    }
                }
                else
                {
                    this._dataGrid.ItemsSource = null;
                    this._dataPager.Source = null;
                    this._dataGrid.Refresh();
                }
                pmLoad.Hide();
            }
            catch
            {
                pmLoad.Hide();
            }
        }

        /// <summary>
        /// 巡视设备明细显示面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void hyplkbtnDetail_Click(object sender, RoutedEventArgs e)
        {
            // Area plans have no detail view. Point and line rows pass their nID, the table name
            // and this slate to PointDetail in a 400 by 600 modal box. The row is found from the
            // clicked link through its grid cell.
            if(CurrentAreaType=="区范围")
            {
                C1.Silverlight.C1MessageBox.Show("没有详情！");
            }
            else
            {
                DataGridCell cell = _dataGrid.GetCellFromFrameworkElement(sender as HyperlinkButton);

                if(CurrentAreaType=="点范围")
                {
                    PatrolPieceModel model = cell.Row.DataItem as PatrolPieceModel;
                    //传递行唯一编码，表名-》设备类型
                    PointDetail detail = new PointDetail(model.nID, CurrentTableName, CurrentAreaType,this);
                    viewManager.OpenModalPopupBox1(detail, "查看详情", true, PopupBoxEffect.SlideLeft, 400, 600);
                }
                else
                {
                    PatrolLinePieceModel model = cell.Row.DataItem as PatrolLinePieceModel;
                    //传递行唯一编码，表名-》设备类型
                    PointDetail detail = new PointDetail(model.nID, CurrentTableName, CurrentAreaType, this);
                    viewManager.OpenModalPopupBox1(detail, "查看详情", true, PopupBoxEffect.SlideLeft, 400, 600);
                }
            }
        }

        /// <summary>
        /// 地图定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void hyplkbtnLocate_Click(object sender, RoutedEventArgs e)
        {
            // Reads the stored geometry text of the clicked row. Area rows use OriginalArea, while
            // point and line rows use strGeoArea. initDraw clears any drawing in progress before
            // the plan is drawn. The hosting BoxPage, taken from Tag, is then closed so the map
            // can be seen.
            DataGridCell cell = _dataGrid.GetCellFromFrameworkElement(sender as HyperlinkButton);
            string strGeoArea = "";
            if (CurrentAreaType == "区范围")
            {
                PatrolAreaModel model = cell.Row.DataItem as PatrolAreaModel;
                strGeoArea = model.OriginalArea;
            }
            else if (CurrentAreaType == "点范围")
            {
                PatrolPieceModel model = cell.Row.DataItem as PatrolPieceModel;
                strGeoArea = model.strGeoArea;

            }
            else
            {
                PatrolLinePieceModel model = cell.Row.DataItem as PatrolLinePieceModel;
                strGeoArea = model.strGeoArea;
                // Stored here because LocateToMap reads it for the line arrival query instead of
                // taking it as an argument.
                lineplanID = model.nID;
            }
            initDraw();
            LocateToMap(CurrentAreaType, strGeoArea);
            (this.Tag as BoxPage).Close();
        }

        /// <summary>
        /// 数据库点、线、区定位到地图
        /// </summary>
        /// <param name="strGeoType"></param>
        /// <param name="strGeometry"></param>
        /// <returns></returns>
        private Zondy.MapGIS.CIVClient.Geometry.Geometry LocateToMap(string strGeoType, string strGeometry)
        {
            // Parses the stored text by area type, draws it on "patrolTraceLayer" and zooms to it.
            // It returns the geometry, or null when parsing or drawing throws. Graphics added
            // before an exception stay on the layer. An unknown type string draws nothing and
            // returns null.
            Zondy.MapGIS.CIVClient.Geometry.Geometry geometry = null;
            Zondy.MapGIS.CIVClient.Geometry.PointCollection points = new Zondy.MapGIS.CIVClient.Geometry.PointCollection();
            try
            {
                switch (strGeoType)
                {
                    case "点范围":
                        // Point text is "x,y"; only the first two comma fields are read, so
                        // "120.1,30.2" becomes a point at X 120.1, Y 30.2.
                        geometry = new MapPoint(Convert.ToDouble(strGeometry.Split(',')[0]), Convert.ToDouble(strGeometry.Split(',')[1]));
                        CurrentCenter = (MapPoint)geometry;
                        // Halving the resolution zooms in by a factor of two around the current
                        // view. The handler added next then pans to the point once the extent has
                        // changed. Point and line drawing add to whatever the layer already holds.
                        MapGISClientControl.BaseToolBar.DrawMap.ZoomToResolution(MapGISClientControl.BaseToolBar.DrawMap.Resolution / 2);
                        MapGISClientControl.BaseToolBar.DrawMap.ExtentChanged += new EventHandler<ExtentEventArgs>(drawMap_PointExtentChanged);
                        SimpleMarkerSymbol markSymbol = new SimpleMarkerSymbol();
                        markSymbol.Color = new SolidColorBrush(Colors.Red);
                        Graphic g = new Graphic() { Geometry = CurrentCenter, Symbol = markSymbol };
                        (MapGISClientControl.BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(g);
                        break;
                    case "线范围":
                        Zondy.MapGIS.CIVClient.Geometry.Polyline line = new Zondy.MapGIS.CIVClient.Geometry.Polyline();
                        string[] lineStr = strGeometry.Split('|');
                        for (int i = 0; i < lineStr.Length; i++)
                        {
                            MapPoint MapPoint = new MapPoint(Convert.ToDouble(lineStr[i].Split(',')[0]), Convert.ToDouble(lineStr[i].Split(',')[1]));
                            points.Add(MapPoint);
                            SimpleMarkerSymbol marksymbol = new SimpleMarkerSymbol();
                            marksymbol.Color = new SolidColorBrush(System.Windows.Media.Colors.Red);
                            Graphic graphic = new Graphic() { Geometry = MapPoint, Symbol = marksymbol };
                            (MapGISClientControl.BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(graphic);
                        }
                        line.Paths.Add(points);
                        geometry = line;
                        MapGISClientControl.BaseToolBar.DrawMap.ZoomTo(geometry.Extent);
                        line = null;
                        CartographicLineSymbol outLineSymbol = new CartographicLineSymbol();
                        outLineSymbol.Color = new SolidColorBrush(Colors.Black);
                        outLineSymbol.Width = 3;
                        Graphic g1 = new Graphic() { Symbol = outLineSymbol, Geometry = geometry };
                        (MapGISClientControl.BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(g1);
                        // Asks for the line's arrival points using lineplanID, which
                        // hyplkbtnLocate set just before. patrolService_GetLinePointsCompleted
                        // draws them on top of this line.
                        patrolService.GetLinePointsAsync(CurrentTableName, lineplanID);
                        patrolService.GetLinePointsCompleted -= new EventHandler<GetLinePointsCompletedEventArgs>(patrolService_GetLinePointsCompleted);
                        patrolService.GetLinePointsCompleted += new EventHandler<GetLinePointsCompletedEventArgs>(patrolService_GetLinePointsCompleted);
                        break;
                    case "区范围":
                        (MapGISClientControl.BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).ClearGraphics();
                        Zondy.MapGIS.CIVClient.Geometry.Polygon polygon = new Zondy.MapGIS.CIVClient.Geometry.Polygon();
                        // Area text is read like line text, but the last '|' segment is skipped.
                        // "1,2|3,4|5,6|" gives three vertices, and the first is appended again to
                        // close the ring, so four points. Only this case clears the layer first.
                        string[] polygonStr = strGeometry.Split('|');
                        for (int i = 0; i < polygonStr.Length - 1; i++)
                        {
                            MapPoint MapPoint = new MapPoint(Convert.ToDouble(polygonStr[i].Split(',')[0]), Convert.ToDouble(polygonStr[i].Split(',')[1]));
                            points.Add(MapPoint);
                        }
                        points.Add(points[0]); //设置闭合 
                        for (int i = 0; i < points.Count; i++)
                        {
                            MapPoint mapPoint = points[i];
                            string graphicId = i.ToString();
                            SimpleMarkerSymbol markerSymbol = new SimpleMarkerSymbol();
                            markerSymbol.Color = new SolidColorBrush(System.Windows.Media.Colors.Red);
                            markerSymbol.Size = 2;
                            Graphic graphicPoint = new Graphic() { Geometry = mapPoint, Symbol = markerSymbol };
                            (MapGISClientControl.BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(graphicPoint);
                        }
                        polygon.Rings.Add(points);
                        geometry = polygon;
                        MapGISClientControl.BaseToolBar.DrawMap.ZoomTo(geometry.Extent);
                        // Grey fill with alpha 112 of 255, about 44 percent opaque, so the map
                        // still shows under the area. It has a black border 2 wide.
                        FillSymbol fillSymbol = new SimpleFillSymbol
                        {
                            BorderBrush = new SolidColorBrush(System.Windows.Media.Colors.Black),
                            BorderThickness = 2,
                            Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(112, 112, 112, 112))
                        };
                        Graphic graphicPolygon = new Graphic() { Symbol = fillSymbol, Geometry = geometry };
                        (MapGISClientControl.BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(graphicPolygon);
                        break;
                }
            }
            catch
            {
                geometry = null;
            }
            return geometry;
        }

        /// <summary>
        /// Draws a red size-10 marker and a label for each arrival point. The label is "未到位:" when
        /// IsArrived is false and "已到位:" otherwise, followed by position and arrival time. A failed
        /// or empty reply draws nothing. A missing coordinate throws out of the loop; points
        /// already drawn stay and the empty catch hides the error.
        /// </summary>
        private void patrolService_GetLinePointsCompleted(object sender, GetLinePointsCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success && e.linePoints != null && e.linePoints.Count > 0)
                {
                    foreach (K9PatrolManage.PatrolServices.LinePoint linePoint in e.linePoints)
                    {
                        Zondy.MapGIS.CIVClient.Geometry.MapPoint graphicPoint = new Zondy.MapGIS.CIVClient.Geometry.MapPoint(linePoint.CoordernateX.Value, linePoint.CoordernateY.Value);
                        string text = linePoint.IsArrived == false ? "未到位:" + linePoint.Position + "," + linePoint.ArriveTime :
                            "已到位:" + linePoint.Position + "," + linePoint.ArriveTime;
                        SimpleMarkerSymbol outMarkSymbol = new SimpleMarkerSymbol();
                        outMarkSymbol.Color = new SolidColorBrush(System.Windows.Media.Colors.Red);
                        outMarkSymbol.Size = 10;
                        Graphic markGraphic = new Graphic() { Geometry = graphicPoint, Symbol = outMarkSymbol };


                        (MapGISClientControl.BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(markGraphic);
                        //到位信息
                        TextSymbol arriveTextSymbol = new TextSymbol();
                        arriveTextSymbol.Text = text;
                        arriveTextSymbol.Foreground = new SolidColorBrush(System.Windows.Media.Colors.Red);
                        Graphic arriveTextGraphic = new Graphic() { Geometry = graphicPoint, Symbol = arriveTextSymbol };
                        (MapGISClientControl.BaseToolBar.DrawMap.Layers["patrolTraceLayer"] as GraphicsLayer).Graphics.Add(arriveTextGraphic);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 点拷贝
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private MapPoint Copy(MapPoint point)
        {
            // Returns a new point with the same X and Y, so changing the copy leaves the source
            // point as it was.
            return new MapPoint()
            {
                X = point.X,
                Y = point.Y
            };
        }

        /// <summary>
        /// Runs once after the point zoom: it pans to CurrentCenter and detaches itself. Removing a
        /// new delegate works because delegates compare equal by target and method.
        /// </summary>
        void drawMap_PointExtentChanged(object sender, ExtentEventArgs e)
        {
            MapGISClientControl.BaseToolBar.DrawMap.PanTo(CurrentCenter);
            MapGISClientControl.BaseToolBar.DrawMap.ExtentChanged -= new EventHandler<ExtentEventArgs>(drawMap_PointExtentChanged);
        }

        /// <summary>
        /// 初始化绘制相关
        /// </summary>
        private void initDraw()
        {
            // Resets the shared drawing tool: the tool is disabled, the drawing layer is cleared,
            // draw events are removed and the tool is deactivated, then it is enabled again. A
            // drawing in progress therefore cannot add to the map while a plan is located.
            viewManager.DrawObject.IsEnabled = false;
            (MapGISClientControl.BaseToolBar.DrawMap.Layers["drawLayer"] as GraphicsLayer).ClearGraphics();
            viewManager.RemoveDrawEvent();
            viewManager.DrawObject.Deactivate();
            viewManager.DrawObject.IsEnabled = true;
        }



        /// <summary>
        /// Row whose event links were last requested. Only the field matching CurrentAreaType is
        /// set per click, and the completion handler passes that one to ShowDetail or CaseList.
        /// </summary>
        private PatrolLinePieceModel eventLineModel;
        private PatrolPieceModel eventPieceModel;

        /// <summary>
        /// CheckBox选中后添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkItm_Checked(object sender, RoutedEventArgs e)
        {
            // Keeps PlanItemIDs in step with one row's box. The Contains checks make repeated
            // events neither add duplicates nor fail on removal. Area rows add ID, while point and
            // line rows add nID. Convert.ToBoolean of a null IsChecked is false, so an
            // indeterminate box counts as clear.
            DataGridCell cell = _dataGrid.GetCellFromFrameworkElement(sender as System.Windows.Controls.CheckBox);
            DataGridRow row = cell.Row;
            if (CurrentAreaType == "区范围")
            {
                PatrolAreaModel model = row.DataItem as PatrolAreaModel;
                if (Convert.ToBoolean((sender as System.Windows.Controls.CheckBox).IsChecked) && !PlanItemIDs.Contains(model.ID))
                {
                    PlanItemIDs.Add(model.ID);
                }
                else if (!Convert.ToBoolean((sender as System.Windows.Controls.CheckBox).IsChecked) && PlanItemIDs.Contains(model.ID))
                {
                    PlanItemIDs.Remove(model.ID);
                }
            }
            else
            {
                if (CurrentAreaType == "点范围")
                {
                    PatrolPieceModel model = row.DataItem as PatrolPieceModel;
                    if (Convert.ToBoolean((sender as System.Windows.Controls.CheckBox).IsChecked) && !PlanItemIDs.Contains(model.nID))
                    {
                        PlanItemIDs.Add(model.nID);
                    }
                    else if (!Convert.ToBoolean((sender as System.Windows.Controls.CheckBox).IsChecked) && PlanItemIDs.Contains(model.nID))
                    {
                        PlanItemIDs.Remove(model.nID);
                    }
                }
                else
                {
                    PatrolLinePieceModel model = row.DataItem as PatrolLinePieceModel;
                    if (Convert.ToBoolean((sender as System.Windows.Controls.CheckBox).IsChecked) && !PlanItemIDs.Contains(model.nID))
                    {
                        PlanItemIDs.Add(model.nID);
                    }
                    else if (!Convert.ToBoolean((sender as System.Windows.Controls.CheckBox).IsChecked) && PlanItemIDs.Contains(model.nID))
                    {
                        PlanItemIDs.Remove(model.nID);
                    }
                }
            }
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAll_Checked(object sender, RoutedEventArgs e)
        {
            // Ticks or clears the box in column 0 of every row that has a cell presenter. Rows
            // without one are skipped, so their IDs are not added. Setting each box raises that
            // row's own event, and chkItm_Checked updates PlanItemIDs from there.
            if (Convert.ToBoolean(this.chkAll.IsChecked))
            {
                foreach (DataGridRow row in this._dataGrid.Rows)
                {
                    DataGridCellPresenter cf = row.GetCellPresenter(this._dataGrid.Columns[0]);
                    if (cf != null) (cf.CellContent as CheckBox).IsChecked = true;
                }
            }
            else
            {
                foreach (DataGridRow row in this._dataGrid.Rows)
                {
                    DataGridCellPresenter cf = row.GetCellPresenter(this._dataGrid.Columns[0]);
                    if (cf != null) (cf.CellContent as CheckBox).IsChecked = false;
                }
            }
        }

        /// <summary>
        /// 关联事件按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyplkbtnEvent_Click(object sender, RoutedEventArgs e)
        {
            // Area plans have no event links. For point and line rows the row is kept in
            // eventPieceModel or eventLineModel, and links are requested by table name and nID.
            // The handler is reattached so only one subscription remains.
            if(CurrentAreaType=="区范围")
            {
                C1.Silverlight.C1MessageBox.Show("没有关联事件!");
            }
            else
            {
                DataGridCell cell = _dataGrid.GetCellFromFrameworkElement(sender as HyperlinkButton);
                if(CurrentAreaType=="点范围")
                {
                    eventPieceModel = cell.Row.DataItem as PatrolPieceModel;

                    patrolService.GetCaseLinksAsync(CurrentTableName, eventPieceModel.nID);
                    patrolService.GetCaseLinksCompleted -= new EventHandler<GetCaseLinksCompletedEventArgs>(patrolService_GetCaseLinksCompleted);
                    patrolService.GetCaseLinksCompleted += new EventHandler<GetCaseLinksCompletedEventArgs>(patrolService_GetCaseLinksCompleted);
                }
                else
                {
                    eventLineModel = cell.Row.DataItem as PatrolLinePieceModel;
                    patrolService.GetCaseLinksAsync(CurrentTableName, eventLineModel.nID);
                    patrolService.GetCaseLinksCompleted -= new EventHandler<GetCaseLinksCompletedEventArgs>(patrolService_GetCaseLinksCompleted);
                    patrolService.GetCaseLinksCompleted += new EventHandler<GetCaseLinksCompletedEventArgs>(patrolService_GetCaseLinksCompleted);
                    
                }
            }
        }

        void patrolService_GetCaseLinksCompleted(object sender, GetCaseLinksCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success)
                {
                    // Rebuilt from nothing for each reply, so earlier rows' cases never mix in.
                    usedLinks.Clear();
                    if (e.eventLinks.Count > 0)
                    {
                        usedLinks.Add(e.eventLinks[0]);
                        string tmpCaseNo = e.eventLinks[0].CaseNo;
                        string value = "";
                        // Groups consecutive links by CaseNo. Index 0 always matches the starting
                        // CaseNo, so the first link's text is added too. For links (A,w1,v1),
                        // (A,w2,v2), (B,w3,v3) there are two entries, with GUID "w1:v1;w2:v2;" for
                        // A and "w3:v3;" for B. A later repeat of a number that is not adjacent,
                        // as in A,B,A, starts a third entry. The GUID text is written into the
                        // reply's own link objects.
                        for (int i = 0; i < e.eventLinks.Count; i++)
                        {
                            if (e.eventLinks[i].CaseNo == tmpCaseNo)
                            {
                                value += e.eventLinks[i].LinkWord + ":" + e.eventLinks[i].LinkValue + ";";
                                usedLinks.Last().GUID = value;
                            }
                            else
                            {
                                tmpCaseNo = e.eventLinks[i].CaseNo;
                                value = e.eventLinks[i].LinkWord + ":" + e.eventLinks[i].LinkValue + ";";
                                usedLinks.Add(e.eventLinks[i]);
                                usedLinks.Last().GUID = value;
                            }
                        }
                        //如果上报的事件为1，则弹出事件详情；否则弹出事件列表
                        if (usedLinks.Count == 1)
                        {
                            // A single grouped case opens its detail directly in a 600 by 550 box
                            // through the shared BaseViewManager. More than one case opens a 400
                            // by 600 CaseList with all entries. Each passes the row model that
                            // matches the current type.
                            if (CurrentAreaType == "点范围")
                            {
                                tmpCaseNo = usedLinks[0].CaseNo;
                                ShowDetail detail = new ShowDetail(usedLinks[0], true, eventPieceModel, CurrentAreaType, CurrentTableName);
                                BaseToolBar.BaseViewManager.OpenModalPopupBox1(detail, "事件详情", true, PopupBoxEffect.SlideLeft, 600, 550);
                            }
                            else
                            {
                                tmpCaseNo = usedLinks[0].CaseNo;
                                ShowDetail detail = new ShowDetail(usedLinks[0], true, eventLineModel, CurrentAreaType, CurrentTableName);
                                BaseToolBar.BaseViewManager.OpenModalPopupBox1(detail, "事件详情", true, PopupBoxEffect.SlideLeft, 600, 550);
                            }
                        }
                        else
                        {
                            if (CurrentAreaType == "点范围")
                            {
                                CaseList caselist = new CaseList(usedLinks,eventPieceModel,CurrentAreaType,CurrentTableName);
                                viewManager.OpenModalPopupBox1(caselist, "事件列表", true, PopupBoxEffect.SlideLeft, 400, 600);
                            }
                            else
                            {
                                CaseList caselist = new CaseList(usedLinks, eventLineModel, CurrentAreaType, CurrentTableName);
                                viewManager.OpenModalPopupBox1(caselist, "事件列表", true, PopupBoxEffect.SlideLeft, 400, 600);
                            }
                        }
                    }
                    else
                    {
                        C1.Silverlight.C1MessageBox.Show("没有事件被上报!");
                    }
                }
                else
                {
                    C1.Silverlight.C1MessageBox.Show("没有事件被上报!");
                }
            }
            catch
            {
                C1.Silverlight.C1MessageBox.Show("事件详情查询异常，请检查服务配置！");
            }
        }



        /// <summary>
        /// Area plans have no feedback. Point and line rows open FeedBackDetail for the current
        /// table and the row's nID, with false as the third argument, in a modal box of default
        /// size.
        /// </summary>
        private void hyplkbtnFeedBack_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentAreaType == "区范围")
            {
                C1.Silverlight.C1MessageBox.Show("没有反馈！");
            }
            else
            {
                DataGridCell cell = _dataGrid.GetCellFromFrameworkElement(sender as HyperlinkButton);
                if(CurrentAreaType=="点范围")
                {
                    PatrolPieceModel model = cell.Row.DataItem as PatrolPieceModel;
                    FeedBackDetail detail = new FeedBackDetail(CurrentTableName, model.nID, false);
                    BaseToolBar.BaseViewManager.OpenModalPopupBox(detail, "反馈详情", true, PopupBoxEffect.SlideLeft);
                }
                else
                {
                    PatrolLinePieceModel model = cell.Row.DataItem as PatrolLinePieceModel;
                    FeedBackDetail detail = new FeedBackDetail(CurrentTableName, model.nID, false);
                    BaseToolBar.BaseViewManager.OpenModalPopupBox(detail, "反馈详情", true, PopupBoxEffect.SlideLeft);
                }
            }
        }

    }
}
