/*
 * Lists patrol abnormities in a paged grid and lets authorised users open a cancellation popup for
 * one row. Loading and the query button both go through BindData, which asks the patrol WCF
 * service for abnormities of a type index up to a cutoff date. The completion handler converts the
 * service items, sizes pages from the grid height and feeds one PagedCollectionView to both grid
 * and pager. The popup receives this control so it can call BindData again after a cancellation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.Generic;

using PanelManage;
using C1.Silverlight.DataGrid;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;
using SessionManage;
using C1.Silverlight;

namespace K9PatrolManage
{
    public partial class AbnormitiesManage : UserControl
    {
        #region 巡检异常管理界面构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public AbnormitiesManage()
        {
            // The loading tip starts closed; btnOk_Click shows it and the completion handler hides
            // it.
            InitializeComponent();
            pmLoad.CloseTip();
            this.Loaded += new RoutedEventHandler(AbnormitiesManage_Loaded);
            this.btnOk.Click += new RoutedEventHandler(btnOk_Click);
        }
        #endregion

        #region 界面内控件响应事件
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The selected type index is sent as text, e.g. index 2 becomes "2", and an unset end
            // date falls back to the current moment.
            pmLoad.Show();
            DateTime date = DateTime.Now;
            if (dpEnd.SelectedDate != null)
            {
                date = (DateTime)dpEnd.SelectedDate;
            }
            BindData(cmbType.SelectedIndex.ToString(), date);
        }
        #endregion

        #region 信息绑定方法
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AbnormitiesManage_Loaded(object sender, RoutedEventArgs e)
        {
            // Grid size follows the host view minus fixed margins, and it is set before BindData
            // because the completion handler derives the page size from this height.
            _dataGrid.Height = BaseToolBar.BaseViewManager.ActualHeight - 195;
            _dataGrid.Width = BaseToolBar.BaseViewManager.ActualWidth - 150;
            BindData("1", DateTime.Now);
        }

        /// <summary>
        /// 绑定界面信息
        /// </summary>
        /// <param name="abType">异常类型</param>
        /// <param name="datetime">截至日期</param>
        public void BindData(string abType, DateTime datetime)
        {
            // Keeps the combo box in step with the requested type; abType must parse as an
            // integer, so "1" selects the second item, while non-numeric text throws
            // FormatException.
            this.cmbType.SelectedIndex = Convert.ToInt32(abType);
            // Each call builds a fresh client for the PatrolService.svc endpoint under the
            // session's server URL.
            PatrolServiceClient patrolServiceClient = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
            patrolServiceClient.GetAbnormitiesAsync(abType, datetime);
            patrolServiceClient.GetAbnormitiesCompleted += new EventHandler<GetAbnormitiesCompletedEventArgs>(patrolService_GetAbnormitiesCompleted);
        }
        /// <summary>
        /// 绑定界面信息完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_GetAbnormitiesCompleted(object sender, GetAbnormitiesCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result rethrows any error from the service call, which then lands in
                // the catch.
                if (e.Result == ErrorMsg.Success)
                {
                    List<PatrolAbnormity> abnormities = new List<PatrolAbnormity>();
                    e.abnormities.ForEach(abnormity =>
                        {
                            abnormities.Add(PatrolAbnormity.ConvertTo(abnormity));
                        });
                    // 巡检异常绑定数据
                    PagedCollectionView datasourse = new PagedCollectionView(abnormities);
                    // One row per 25 pixels, less one: a grid height of 525 gives Round(21) - 1 =
                    // 20 rows per page, replacing the default of 20.
                    PageSize = Convert.ToInt32(Math.Round(_dataGrid.Height / 25)) - 1;
                    datasourse.PageSize = PageSize;
                    this._dataGrid.ItemsSource = datasourse;
                    // 绑定分页数据源
                    this._dataPager.Source = datasourse;
                }
                else
                {
                    // A non-success result clears both grid and pager so earlier rows do not stay
                    // visible.
                    this._dataGrid.ItemsSource = null;
                    this._dataPager.Source = null;
                    this._dataGrid.Refresh();
                }
            }
            catch
            {
                C1MessageBox.Show("巡检异常信息获取失败！");
            }
            // Reached even when the call fails or conversion throws, because the catch only
            // tells the user, so the tip is always hidden.
            pmLoad.Hide();
        }
        #endregion

        #region 巡检异常管理列表内功能按钮响应
        /// <summary>
        /// 取消异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyplkbtnManage_Click(object sender, RoutedEventArgs e)
        {
            // Admins pass directly; anyone else needs the abnormity handling function right.
            if (!UserFunctionQuery.IsAdmin() && !UserFunctionQuery.HasFunction("巡线异常处理"))
            {
                C1.Silverlight.C1MessageBox.Show("对不起，您无权进行此项操作，请联系管理员。");
                return;
            }
            // Walks from the clicked hyperlink to its grid cell to find the row's PatrolAbnormity;
            // a row without one opens nothing.
            DataGridCell cel = _dataGrid.GetCellFromFrameworkElement(sender as HyperlinkButton);
            PatrolAbnormity abnormity = cel.Row.DataItem as PatrolAbnormity;
            if (abnormity != null)
            {
                // Passing this lets the detail popup refresh the list once the cancellation
                // succeeds.
                BaseToolBar.BaseViewManager.OpenModalPopupBox1(new AbnormityDetail(abnormity, true, this), "异常取消", false, PopupBoxEffect.MaterialDesign, 500, 520);
            }
        }
        #endregion

        /// <summary>
        /// 默认页面记录数
        /// </summary>
        private int PageSize = 20;
    }
}
