/*
 * Manages handheld devices in a read-only, single-row, paged grid backed by the patrol WCF
 * service. BindData asks the service for all devices; when the reply arrives, each record becomes
 * a PhoneMod, and the list is wrapped in a PagedCollectionView shared by the grid and its pager.
 * Adding and editing open PhoneAddandEdit with this control. Removing a row raises the grid's
 * DeletingRows event, which cancels the grid deletion, asks for confirmation and sends DelPhone to
 * the service, rebinding on success. Permission checks guard the add and remove actions.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Data;

using C1.Silverlight;
using C1.Silverlight.DataGrid;
using C1.Silverlight.DateTimeEditors;

using K9PatrolManage.Model;
using K9PatrolManage.PatrolServices;
using PhoneMod = K9PatrolManage.Model.PhoneMod;

using PanelManage;

using MapGISClientControl;

namespace K9PatrolManage
{
    public partial class PhoneManage : UserControl
    {
        private string ServiceUrl = string.Empty;

        /// <summary>
        /// Height passed in by the caller; it is used only to derive PageSize when data arrives.
        /// </summary>
        double DGHeight;
        ViewManager viewManager;
        /// <summary>
        /// Set by CommittingRowEdit and read by CommittedRowEdit to choose the status message.
        /// </summary>
        bool IsEdited = false;
        int PageSize;
        /// <summary>
        /// Only read in this class; while false, every DeletingRows event is cancelled and routed
        /// through the confirmation box.
        /// </summary>
        bool deletingAccepted = false;
        /// <summary>
        /// Holds the rows the user confirmed for deletion.
        /// </summary>
        DataGridRow[] DeletedRows;

        public PhoneManage(double DGHeight, ViewManager viewManager)
        {
            InitializeComponent();
            ServiceUrl = SessionManage.Session.PatrolServerURL + "/PatrolService.svc";

            this.DGHeight = DGHeight;
            this.viewManager = viewManager;
            // Editing in place is switched off; changes go through the PhoneAddandEdit popup.
            _dataGrid.CanUserAddRows = false;
            _dataGrid.CanUserEditRows = false;
            _dataGrid.SelectionMode = DataGridSelectionMode.SingleRow;
            _dataGrid.DeletingRows += new EventHandler<C1.Silverlight.DataGrid.DataGridDeletingRowsEventArgs>(_dataGrid_DeletingRows);
            _dataGrid.BeganEdit += new EventHandler<DataGridBeganEditEventArgs>(_dataGrid_BeganEdit);
            _dataGrid.BeginningRowEdit += new EventHandler<DataGridEditingRowEventArgs>(_dataGrid_BeginningRowEdit);
            _dataGrid.CancelingRowEdit += new EventHandler<DataGridEditingRowEventArgs>(_dataGrid_CancelingRowEdit);
            _dataGrid.CommittingRowEdit += new EventHandler<DataGridEditingRowEventArgs>(_dataGrid_CommittingRowEdit);
            _dataGrid.CommittedRowEdit += new EventHandler<DataGridRowEventArgs>(_dataGrid_CommittedRowEdit);

            BindData();

            // Without admin rights or the add function, the XAML-attached add handler is swapped
            // for one that only shows a refusal message.
            if (!SessionManage.UserFunctionQuery.IsAdmin() && !SessionManage.UserFunctionQuery.HasFunction("添加手持端"))
            {
                imgAdd.MouseLeftButtonUp -= this.imgAdd_MouseLeftButtonUp;
                imgAdd.MouseLeftButtonUp += new MouseButtonEventHandler(NoFunctions);
            }
        }

        private void imgAdd_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            viewManager.OpenModalPopupBox1(new PhoneAddandEdit(this), "添加手持端", false, PopupBoxEffect.ScanVertical, 480, 360);
        }

        private void NoFunctions(object sender, MouseButtonEventArgs e)
        {
            C1MessageBox.Show("对不起，您无权进行此项操作，请联系管理员。");
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            if (!SessionManage.UserFunctionQuery.IsAdmin() && !SessionManage.UserFunctionQuery.HasFunction("删除手持端"))
            {
                C1MessageBox.Show("对不起，您无权进行此项操作，请联系管理员。");
            }
            else
            {
                // Finds the row holding the clicked button. RemoveRow raises DeletingRows, where
                // confirmation and the service call happen.
                DataGridCell cell = _dataGrid.GetCellFromFrameworkElement(sender as Button);
                _dataGrid.RemoveRow(cell.Row.Index);
            }
        }

        void _dataGrid_CommittedRowEdit(object sender, DataGridRowEventArgs e)
        {
            // Both branches rebind; only the status message differs.
            if (IsEdited)
            {
                txtMsg.Text = "提交手持端信息成功！";
                BindData();
            }
            else
            {
                txtMsg.Text = "编辑手持端信息失败，您的信息未提交！";
                BindData();
            }
        }

        private void _dataGrid_CommittingRowEdit(object sender, DataGridEditingRowEventArgs e)//单行编辑完成
        {
            PhoneMod phone = (e.Row.DataItem) as PhoneMod;

            try
            {
                // A null number throws at Trim and is swallowed by the catch, leaving IsEdited
                // unchanged.
                if (string.IsNullOrEmpty(phone.Phone_Number.Trim()))
                {
                    C1MessageBox.Show("请确保输入了手机号！");
                    IsEdited = false;
                    return;
                }
                // IsEdited becomes true only when an unused device is confirmed with OK. Cancel
                // refreshes the grid instead, and a used device leaves the flag as it was.
                if (!phone.Phone_Used)
                {
                    C1MessageBox.Show("手持端设置为未使用?", "请检查手持端状态", C1MessageBoxButton.OKCancel, C1MessageBoxIcon.Question, result =>
                        {
                            if (result == MessageBoxResult.OK)
                            {
                                C1MessageBox.Show("执行数据更新的操作");
                                IsEdited = true;
                            }
                            else
                            {
                                _dataGrid.Refresh();
                            }
                        });
                }
            }
            catch { }
        }

        private void _dataGrid_CancelingRowEdit(object sender, DataGridEditingRowEventArgs e)
        {
        }

        private void _dataGrid_BeginningRowEdit(object sender, DataGridEditingRowEventArgs e)
        {
        }

        private void _dataGrid_BeganEdit(object sender, DataGridBeganEditEventArgs e)
        {
            txtMsg.Text = "当前手持端信息处于编辑状态，请慎重处理！";
        }

        private void _dataGrid_DeletingRows(object sender, C1.Silverlight.DataGrid.DataGridDeletingRowsEventArgs e)
        {
            try
            { 
                if (!deletingAccepted)
                {
                    // The grid's own removal is always cancelled; on OK the row disappears only
                    // through DelPhone followed by BindData.
                    e.Cancel = true;    // cancel first
                    string message;
                    // The "in use" wording depends on the first row only, but every selected
                    // number is listed. For example, rows A and B that are not in use give
                    // "确认删除手持端 A,B ?".
                    if ((e.DeletedRows.First().DataItem as PhoneMod).Phone_Used)
                        message = "手持端 {0} 正在使用，确认删除？";
                    else
                        message = "确认删除手持端 {0} ?";
                    C1MessageBox.Show(string.Format(message, string.Join(",", e.DeletedRows.Select(row => (row.DataItem as PhoneMod).Phone_Number).ToArray())), "", C1MessageBoxButton.OKCancel, C1MessageBoxIcon.Question, result =>
                    {
                        if (result == MessageBoxResult.OK)
                        {
                            DeletedRows = e.DeletedRows;

                            // Only the first selected row's Phone_Id is sent to the service.
                            PhoneMod phone = e.DeletedRows.First().DataItem as PhoneMod;
                            PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));
                            patrolService.DelPhoneCompleted += new EventHandler<DelPhoneCompletedEventArgs>(patrolService_DelPhoneCompleted);
                            patrolService.DelPhoneAsync(phone.Phone_Id);
                        }
                    }); 
                }
            }
            catch { }
        }

        /// <summary>
        /// On a transport error the message is shown and nothing else happens. A non-success result
        /// is ignored without a message, and only success rebinds.
        /// </summary>
        void patrolService_DelPhoneCompleted(object sender, DelPhoneCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                C1MessageBox.Show(e.Error.Message);
                return;
            }
            if (e.Result == ErrorMsg.Success)
            {
                C1MessageBox.Show("删除成功！");
                BindData();
            }
        }

        /// <summary>
        /// Each call creates a new client and subscribes to its completion. If creating the client
        /// throws, the catch swallows it and the loading indicator stays visible.
        /// </summary>
        public void BindData()
        {
            //加载loading
            Loading.Show();

            try
            {
                PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));

                patrolService.GetPhoneCompleted += new EventHandler<GetPhoneCompletedEventArgs>(patrolService_GetPhoneCompleted);
                patrolService.GetPhoneAsync();
            }
            catch { }
        }

        void patrolService_GetPhoneCompleted(object sender, GetPhoneCompletedEventArgs e)
        {
            try
            {
                // On a non-success result the previous ItemsSource is kept, but the loading
                // indicator is still hidden.
                if (e.Result == ErrorMsg.Success)
                {
                    System.Collections.Generic.List<PhoneMod> lstPhoneMod = new System.Collections.Generic.List<PhoneMod>();

                    // A null phones list produces an empty grid rather than an exception.
                    for (int i = 0; e.phones != null && i < e.phones.Count; i++)
                    {
                        lstPhoneMod.Add(new PhoneMod()
                        {
                            Phone_Id = e.phones[i].nPhone_Id,
                            Phone_Number = e.phones[i].strPhone_Number,
                            Phone_Factory = e.phones[i].strPhone_Factory,
                            Phone_Model = e.phones[i].strPhone_Model,
                            Phone_Used = e.phones[i].nPhone_Used == 1 ? true : false,
                            Phone_Remark = e.phones[i].strPhone_Remark
                        });
                    }

                    // The same collection feeds both the grid and the pager, so page changes in
                    // the pager move the grid.
                    PagedCollectionView collection = new PagedCollectionView(lstPhoneMod);

                    //根据COM的高度计算出PageSize大小
                    PageSize = Convert.ToInt32((DGHeight - 275) / 25);
                    collection.PageSize = PageSize;
                    _dataGrid.ItemsSource = collection;
                    _dataPager.Source = collection;
                }

                Loading.Hide();
            }
            catch 
            {
                // Hides the loading indicator when conversion or binding throws, so it does not
                // stay on screen.
                Loading.Hide();
            }
        }

        /// <summary>
        /// 编辑按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // Finds the row of the clicked edit button and passes its PhoneMod to the edit popup,
            // titled with the phone number.
            DataGridCell cell = _dataGrid.GetCellFromFrameworkElement(sender as Button);

            PhoneMod phone = cell.Row.DataItem as PhoneMod;
            viewManager.OpenModalPopupBox1(new PhoneAddandEdit(this, phone), "编辑 " + phone.Phone_Number + " 详细信息", true, PopupBoxEffect.ScanVertical, 500, 400);
        }
    }
}
