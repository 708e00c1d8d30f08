/*
 * Lists patrol men in a paged data grid loaded from the patrol service and offers add, edit,
 * delete and detail actions on them. BindData requests the list, and its completion handler maps
 * each record to PatrolMenMod. It then binds one PagedCollectionView to both grid and pager, with
 * the page size taken from the height passed in. Delete works in two passes: the first grid
 * deletion is cancelled until the user confirms and the service succeeds. The same rows are then
 * removed again with deletingAccepted set. Add, edit and delete are each gated on admin status or
 * a named function of the current user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Data;
using C1.Silverlight.DataGrid;
using GDev.PopupBox;
using MapGISClientControl;
using K9PatrolManage.Model;
using SessionManage;

namespace K9PatrolManage
{
    /// <summary>
    /// 巡检员管理主页面
    /// </summary>
    public partial class PatrolMenManage : UserControl
    {
        private double DGHeight;
        private string ServiceUrl = string.Empty;
        /// <summary>
        /// DGHeight sets the page size once data arrives, and the map and view manager are passed
        /// on to the detail page.
        /// </summary>
        public PatrolMenManage(double DGHeight,ViewManager viewManager,Zondy.MapGIS.CIVClient.Map drawMap,StackPanel PatrolMenContainerPanel)
        {
            InitializeComponent();
            ServiceUrl = Session.PatrolServerURL + "/PatrolService.svc";
            this.DGHeight = DGHeight;
            this.viewManager = viewManager;
            this.drawMap = drawMap;
            this.PatrolMenContainerPanel = PatrolMenContainerPanel;
            // Rows cannot be added or edited from the grid UI, and only one row can be selected at
            // a time.
            _dataGrid.CanUserAddRows = false;
            _dataGrid.CanUserEditRows = false;
            _dataGrid.SelectionMode = DataGridSelectionMode.SingleRow;
            _dataGrid.DeletingRows += new EventHandler<DataGridDeletingRowsEventArgs>(_dataGrid_DeletingRows);
            _dataGrid.BeganEdit += new EventHandler<DataGridBeganEditEventArgs>(_dataGrid_BeganEdit);
            _dataGrid.BeginningRowEdit += new EventHandler<DataGridEditingRowEventArgs>(_dataGrid_BeginningRowEdit);            //在开始编辑行之前发生。
            _dataGrid.CancelingRowEdit += new EventHandler<DataGridEditingRowEventArgs>(_dataGrid_CancelingRowEdit);            //在取消对行的编辑之前发生。
            _dataGrid.CommittingRowEdit += new EventHandler<DataGridEditingRowEventArgs>(_dataGrid_CommittingRowEdit);          //在对行的编辑提交到基础数据源之前发生。
            _dataGrid.CommittedRowEdit += new EventHandler<DataGridRowEventArgs>(_dataGrid_CommittedRowEdit);                   //在对行的编辑成功提交到基础数据源之后发生。
            BindData();
            // Without admin rights or the add function, the add image's click handler is replaced
            // by one that only shows a no-permission message. The removal works because delegates
            // with the same target and method compare equal.
            if (!UserFunctionQuery.IsAdmin() && !UserFunctionQuery.HasFunction("添加巡线员")) { imgAdd.MouseLeftButtonUp -= new MouseButtonEventHandler(imgAdd_MouseLeftButtonUp); imgAdd.MouseLeftButtonUp += new MouseButtonEventHandler(NoFunctions); }
        }

        //打开具体用户添加页面
        private void imgAdd_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            viewManager.OpenModalPopupBox1(new PatrolMenAddandEdit(this), "添加巡检员", false, PopupBoxEffect.GrowFromTopLeft, 480, 360);
        }

        /// <summary>
        /// 删除某巡检员
        /// </summary>
        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // Permission is checked at click time here, rather than by swapping handlers as for
            // the add image.
            if (!UserFunctionQuery.IsAdmin() && !UserFunctionQuery.HasFunction("删除巡线员")) { C1.Silverlight.C1MessageBox.Show("对不起，您无权进行此项操作，请联系管理员。"); return; }
            DataGridCell cell = _dataGrid.GetCellFromFrameworkElement((sender as Button));
            // RemoveRow raises DeletingRows, which cancels this first attempt and asks for
            // confirmation.
            _dataGrid.RemoveRow(cell.Row.Index);
        }
        //无权限
        private void NoFunctions(object sender, MouseButtonEventArgs e)
        {
            C1.Silverlight.C1MessageBox.Show("对不起，您无权进行此项操作，请联系管理员。");
        }
        /// <summary>
        /// 打开某巡检员详细页面
        /// </summary>
        private void hyplkbtnDetail_Click(object sender, RoutedEventArgs e)
        {
            DataGridCell cell = _dataGrid.GetCellFromFrameworkElement((sender as HyperlinkButton));
            PatrolMenMod man = cell.Row.DataItem as PatrolMenMod;
            // The list popup is collapsed while the detail is open, and PatrolManDetail shows it
            // again when its own popup unloads. OpenedBy is null because the view to restore is
            // this popup itself.
            var boxPage = Tag as BoxPage;
            boxPage.Visibility = Visibility.Collapsed;
            viewManager.OpenModalPopupBox1(new PatrolManDetail(man, boxPage, null, drawMap, viewManager), man.PTMen_Name + " 的详细信息", true, PopupBoxEffect.GrowFromTopLeft, 500, 400);
        }

        /// <summary>
        /// 数据表提交后事件处理方法
        /// </summary>
        private void _dataGrid_CommittedRowEdit(object sender, DataGridRowEventArgs e)
        {
            // The success text appears only if IsEdited is true, and the list is then reloaded
            // from the service either way.
            if (IsEdited == true) txtMsg.Text = "提交巡检员信息成功！";
            BindData();
        }

        /// <summary>
        /// 数据表提交前事件处理方法
        /// </summary>
        private void _dataGrid_CommittingRowEdit(object sender, DataGridEditingRowEventArgs e)
        {
            PatrolMenMod man = e.Row.DataItem as PatrolMenMod;
            try
            {
                // An empty or all-blank name shows a message and clears IsEdited, so the committed
                // handler shows no success text.
                if (!string.IsNullOrEmpty(man.PTMen_Name.Trim()) == false)
                {
                    C1.Silverlight.C1MessageBox.Show("请确保输入了用户名！");
                    IsEdited = false;
                    return;
                }
                //确保存在性没有改变
                if (man.PTMen_Exist == false)
                    C1.Silverlight.C1MessageBox.Show(
                   "巡检员设置为不存在?",
                   "请检查巡检员存在状态",
                   C1.Silverlight.C1MessageBoxButton.YesNoCancel,
                   C1.Silverlight.C1MessageBoxIcon.Question,
                   result =>
                   {
                       if (result == MessageBoxResult.Yes)
                       {
                           C1.Silverlight.C1MessageBox.Show("执行数据更新的操作");
                           IsEdited = true;
                       }
                   }
                   );
            }
            catch { }
        }
        //取消编辑
        private void _dataGrid_CancelingRowEdit(object sender, DataGridEditingRowEventArgs e)
        {
        }
        //开始编辑行之前
        private void _dataGrid_BeginningRowEdit(object sender, DataGridEditingRowEventArgs e)
        {

        }
        //单元格已进入编辑模式
        private void _dataGrid_BeganEdit(object sender, DataGridBeganEditEventArgs e)
        {
            txtMsg.Text = "当前巡检员信息处于编辑状态，请慎重处理！";
        }
        /// <summary>
        /// 数据表删除前事件方法
        /// </summary>
        private void _dataGrid_DeletingRows(object sender, DataGridDeletingRowsEventArgs e)
        {
            try
            {
                // First pass: while deletingAccepted is false the deletion is held back, and the
                // names of all affected rows are listed in the prompt.
                if (deletingAccepted == false)
                {
                    // Cancel until the user confirms the delete
                    e.Cancel = true;
                    C1.Silverlight.C1MessageBox.Show(
                        string.Format("确认删除巡检员 {0} ?",
                            string.Join(",",
                            e.DeletedRows.Select(row =>
                                (row.DataItem as PatrolMenMod).PTMen_Name).ToArray())),
                        "",
                        C1.Silverlight.C1MessageBoxButton.YesNoCancel,
                        C1.Silverlight.C1MessageBoxIcon.Question,
                        result =>
                        {
                            if (result == MessageBoxResult.Yes)
                            {
                                // The rows are kept in a field so the completion handler can
                                // remove them again; only the first row's ID is sent to the
                                // service.
                                DeletedRows = e.DeletedRows;
                                PatrolMenMod man = e.DeletedRows.First().DataItem as PatrolMenMod;
                                PatrolServices.PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServices.PatrolServiceClient, PatrolServices.IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));
                                patrolService.DelPatrolMenCompleted += new EventHandler<PatrolServices.DelPatrolMenCompletedEventArgs>(patrolService_DelPatrolMenCompleted);
                                patrolService.DelPatrolMenAsync(man.PTMen_ID);
                            }
                        }
                    );
                }
            }
            catch { }
        }
        void patrolService_DelPatrolMenCompleted(object sender, PatrolServices.DelPatrolMenCompletedEventArgs e)
        {
            // A transport error shows its message and leaves the kept rows in the grid.
            if (e.Error != null)
            {
                C1.Silverlight.C1MessageBox.Show(e.Error.Message);
                return;
            }
            try
            {
                // Removing the kept rows raises DeletingRows again, and with deletingAccepted true
                // it passes uncancelled. The flag is reset right after, so later deletions ask
                // again.
                if (e.Result == PatrolServices.ErrorMsg.Success && DeletedRows.Count() > 0)
                {
                    // Accept deletion and reissue the deleting action
                    deletingAccepted = true;
                    _dataGrid.RemoveRows(DeletedRows);
                    deletingAccepted = false;
                    C1.Silverlight.C1MessageBox.Show("删除成功!");
                }
            }
            catch { }
        }
        /// <summary>
        /// Rows per page, computed from DGHeight each time data arrives.
        /// </summary>
        private int PageSize;                                                                                           //每页显示一页的行数
        private ViewManager viewManager;                                                                                //视窗管理器
        /// <summary>
        /// Set when the user confirms a deletion and read in the delete completion handler.
        /// </summary>
        private DataGridRow[] DeletedRows;                                                                              //删除的行
        /// <summary>
        /// True only during the second removal pass in the delete completion handler.
        /// </summary>
        private bool deletingAccepted = false;
        /// <summary>
        /// Set by commit validation and its prompt, and read after the commit to decide on the
        /// success message.
        /// </summary>
        private bool IsEdited = false;
        private Zondy.MapGIS.CIVClient.Map drawMap;                                           
        private StackPanel PatrolMenContainerPanel;

        public void BindData()
        {
            // The completion handler hides the indicator on each of its paths.
            Loading.Show();
            try
            {
                // Each call builds a new client and handler, so every reload is a separate
                // request.
                PatrolServices.PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServices.PatrolServiceClient, PatrolServices.IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));
                patrolService.GetPatrolMenCompleted += new EventHandler<PatrolServices.GetPatrolMenCompletedEventArgs>(patrolService_GetPatrolMenCompleted);
                patrolService.GetPatrolMenAsync();
            }
            catch
            { }
        }
        private void patrolService_GetPatrolMenCompleted(object sender, PatrolServices.GetPatrolMenCompletedEventArgs e)
        {
            List<PatrolMenMod> list = new List<PatrolMenMod>();
            if (e.Error != null)
            {
                Loading.Hide();
                C1.Silverlight.C1MessageBox.Show(e.Error.Message);
                return;
            }
            try
            {
                if (e.Result == PatrolServices.ErrorMsg.Success)
                {
                    try
                    {
                        // A null list leaves the list empty, which binds an empty grid.
                        for (int i = 0; e.patrolmens != null && i < e.patrolmens.Count; i++)
                        {
                            list.Add(new PatrolMenMod
                            {
                                PTMen_ID = e.patrolmens[i].nPTMen_ID,
                                StrPTMen_Logname = e.patrolmens[i].strPTMen_Logname,
                                PTMen_Name = e.patrolmens[i].strPTMen_Name,
                                PTMen_Dept = e.patrolmens[i].strPTMen_Dept,
                                PTMen_Detail = e.patrolmens[i].strPTMen_Detail,
                                PTMen_PhoneNum = e.patrolmens[i].strPTMen_PhoneNum,
                                PTMen_Exist = (e.patrolmens[i].nPTMen_Exist == 1) ? true : false
                            });
                        }
                        PagedCollectionView pc = new PagedCollectionView(list);
                        // Rows per page are the height minus 275, divided by 25 and rounded; a
                        // height of 800 gives 525 / 25 = 21 rows.
                        PageSize = Convert.ToInt32((DGHeight - 275) / 25);
                        pc.PageSize = this.PageSize;
                        // Grid and pager share one view, so paging in the pager changes the rows
                        // the grid shows.
                        this._dataGrid.ItemsSource = pc;
                        this._dataPager.Source = pc;
                    }
                    catch (Exception ex)
                    {
                        C1.Silverlight.C1MessageBox.Show(ex.Message);
                    }
                }
                // A non-success result leaves the current grid contents unchanged.
                Loading.Hide();
            }
            catch
            {
                Loading.Hide();
            }
        }

        /// <summary>
        /// 编辑某巡检员属性
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // Same gating as delete, using the edit function name.
            if (!UserFunctionQuery.IsAdmin() && !UserFunctionQuery.HasFunction("编辑巡线员")) { C1.Silverlight.C1MessageBox.Show("对不起，您无权进行此项操作，请联系管理员。"); return; }
            DataGridCell cell = _dataGrid.GetCellFromFrameworkElement((sender as Button));
            PatrolMenMod man = cell.Row.DataItem as PatrolMenMod;
            // The dialog receives this page and the row's data item.
            viewManager.OpenModalPopupBox1(new PatrolMenAddandEdit(this, man), "编辑 " + man.PTMen_Name + " 基本信息", false, PopupBoxEffect.GrowFromTopLeft, 480, 360);
        }


    }
}
