/*
 * Shows one layer's query result as a server-paged grid, with export to an Excel file, a
 * statistics popup and, in plan-creator mode, row selection that feeds a patrol plan. The
 * constructor copies the given result and builds one QueryTask on the layer's URL. Page turns and
 * export batches both go through that task, and QueryTask_ExecuteCompleted tells them apart by
 * UserState. Page responses replace results.FeatureSet, which the detail and checkbox handlers
 * then index by grid row. imgAdd sends the toolbar either the checked rows or a fresh full query
 * minus the unchecked exclusions.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Data;
using System.Xml.Linq;
using C1.Silverlight;
using C1.Silverlight.DataGrid;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Tasks;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.SymbolElement;
using Zondy.MapGIS.CIVClient.SymbolElement.Fill;
using MapGISClientControl;
using GDev.PopupBox;
using System.Collections.Generic;
using Zondy.MapGIS.CIVClient.Layers;
using System.Linq;
using System.IO;

namespace K9PatrolManage
{
    public partial class ResultList : UserControl
    {
        // 变量声明
        private ViewManager viewManager;
        /// <summary>
        /// One Query object is reused for pages and export batches; its Paging string is rewritten
        /// before each request.
        /// </summary>
        private Query query = null;
        private QueryTask queryTask = null;
        /// <summary>
        /// Record count from the initial result; it bounds every page range and export batch.
        /// </summary>
        private int total = 0;
        private Zondy.MapGIS.CIVClient.Geometry.Geometry geometry;
        private QueryTaskResult results = null;
        /// <summary>
        /// Attribute rows gathered across export batches, written out once the last batch arrives.
        /// </summary>
        private List<IDictionary> exportDatas = null;

        /// <summary>
        /// File stream from the save dialog, held until the final export batch is written.
        /// </summary>
        private Stream exportStream = null;
        
        private bool IsPlanCreator = false;
        private PatrolPlanToolbar toolBar;

        /// <summary>
        /// 创建计划的查询结果
        /// </summary>
        /// <param name="geometry"></param>
        public ResultList(Zondy.MapGIS.CIVClient.Geometry.Geometry geometry,  QueryTaskResult results,Query query,bool IsPlanCreator,PatrolPlanToolbar toolBar)
        {
            InitializeComponent();
            pmLoad.CloseTip();
            pmLoad.Show();
            this.exportDatas = new List<IDictionary>();
            this.viewManager = BaseToolBar.BaseViewManager;
            this.geometry = geometry;
            this.IsPlanCreator = IsPlanCreator;
            this.toolBar = toolBar;
            // The grid is sized against the layout root, leaving 185 and 150 pixels for the
            // surrounding frame; the page size below is derived from this height.
            this._dataGrid.Height = this.viewManager.LayoutRoot.ActualHeight-185;
            this._dataGrid.Width = this.viewManager.LayoutRoot.ActualWidth - 150;
            this._dataGrid.Loaded += new RoutedEventHandler(_dataGrid_Loaded);
            this._dataGrid.LoadedCellPresenter += new EventHandler<DataGridCellEventArgs>(_dataGrid_LoadedCellPresenter);

            //任务执行完成事件
            // A copy, so the pages read here leave every feature in the toolbar's result.
            this.results = new QueryTaskResult { FeatureSet = results.FeatureSet, TotalRcdNum = results.TotalRcdNum, LayerID = results.LayerID, LayerName = results.LayerName, guid = results.guid };
            this.total = results.TotalRcdNum;
            this.query = query;
            // Requests go to the map service URL followed by "/" and the layer ID, the same form
            // used for the select-all query.
            queryTask = new QueryTask(SessionManage.Session.MapServiceUrl + "/" + results.LayerID);
            queryTask.ExecuteCompleted += new EventHandler<QueryEventArgs>(QueryTask_ExecuteCompleted);
            // On failure the pager is enabled again and the load indicator hidden, so the user can
            // retry a page.
            queryTask.Failed += (s, ex) => { _dataPager.IsEnabled = true; pmLoad.Hide(); C1MessageBox.Show(ex.Error.ToString()); };

            this.txtDetail.Text = string.Format("共{0}条{1}记录", total.ToString(), results.LayerName);
            //初始化分页                                                
            PagedCollectionView pcv = new PagedCollectionView(new char[total]);

            // The pager is bound to an array of total default chars, which only gives it an item
            // count; the rows themselves come from the server per page. Example: a grid height of
            // 500 gives 500 / 25 = 20 rows per page, so 55 records make 3 pages.
            pcv.PageSize = (int)_dataGrid.Height / 25;
            this._dataPager.Source = pcv;
            // ResultList_Loaded reads this.Tag as the hosting BoxPage, so the buttons are added
            // only once the control is loaded.
            this.Loaded += new RoutedEventHandler(ResultList_Loaded);
        }

        private void _dataGrid_LoadedCellPresenter(object sender, DataGridCellEventArgs e)
        {
            // Runs for every cell presenter the grid loads, so rows shown after a page change pick
            // up the current select-all state.
            ChangePageState();
        }
        private void _dataGrid_Loaded(object sender, RoutedEventArgs e)
        {
            // Select-all and the add button are enabled only when the list was opened for creating
            // a plan.
            if (IsPlanCreator)
            {
                this.chkAll.IsEnabled = IsPlanCreator;
                this.imgAdd.Visibility = System.Windows.Visibility.Visible;
                this.imgAdd.MouseLeftButtonDown += new MouseButtonEventHandler(imgAdd_MouseLeftButtonDown);
                ChangePageState();
            }
        }

        /// <summary>
        /// 导出结果对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResultList_Loaded(object sender, RoutedEventArgs e)
        {

            (this.Tag as BoxPage).AddOperation(Utility.GetTitalImage("btnStat", "/Resource/statistics.png", "统计", btnStat_MouseLeftButtonDown));
            (this.Tag as BoxPage).AddOperation(Utility.GetExportImageControl("导出", btnExport_MouseLeftButtonDown));

        }

        private void btnStat_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (this.Tag as BoxPage).Visibility = System.Windows.Visibility.Collapsed;
            // The result box is hidden while the statistics popup for the same layer and guid is
            // open.
            BoxPage box = viewManager.OpenModalPopupBox(new StatAndAccount(results.LayerID, results.guid, viewManager), results.LayerName + "统计", false, PopupBoxEffect.FlyInTop);
            // Closing the statistics popup makes the result box visible again.
            box.CloseComplete += (s, a) => (this.Tag as BoxPage).Visibility = System.Windows.Visibility.Visible;
        }

        private void btnExport_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Rows from any earlier export are dropped before a new one starts.
            exportDatas.Clear();
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = "*.xls";
            dialog.Filter = "Excel (*.xls)|*.xls|All files (*.*)|*.*";
            if (dialog.ShowDialog() == true)
            {
                exportStream = dialog.OpenFile();
                // Export runs in batches of at most 200 rows; the first covers rows 1 to min(200,
                // total).
                int size = total > 200 ? 200 : total;
                query.Paging = "mid:1," + size;
                // The second argument is the batch's last row number, which comes back as
                // UserState in QueryTask_ExecuteCompleted.
                queryTask.ExecuteAsync(query, size);
            }

        }

        /// <summary>
        /// 对数据进行包装
        /// </summary>
        /// <param name="results">查询结果</param>
        /// <returns>数据源</returns>
        public IEnumerable<IDictionary> GenerateData(QueryTaskResult results)
        {
            foreach (var item in results.FeatureSet.Features)
            {
                Dictionary<string, object> attributes = new Dictionary<string, object>();
                // Null or empty attribute values are shown as "-"; being an iterator, this runs
                // only when ToDataSource enumerates it.
                item.Attributes.ToList().ForEach(kv => attributes.Add(kv.Key, string.IsNullOrEmpty(Convert.ToString(kv.Value))?"-":kv.Value));
                yield return attributes;
            }
        }

        /// <summary>
        /// 分页数据显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _dataPager_PageIndexChanged(object sender, EventArgs e)
        {
            // Page indexes are zero-based and server rows one-based. Example: page index 2 with
            // page size 20 asks for rows 41 to 60, cut to 55 when total is 55.
            int startId = _dataPager.PageIndex * _dataPager.PageSize + 1;
            int endId = startId + _dataPager.PageSize - 1;
            if (endId > total)
                endId = total;
            query.Paging = "mid:" + startId + "," + endId;
            // The pager stays disabled until the page data arrives and the grid is refilled (or
            // the query fails), so only one page request runs at a time.
            _dataPager.IsEnabled = false;
            queryTask.ExecuteAsync(query);
        }

        
        #region 任务执行完成获取结果

        private void QueryTask_ExecuteCompleted(object sender, QueryEventArgs args)
        {

            // results.FeatureSet is replaced by every page response, not by export batches. The row
            // lookups in HyperlinkButton_Click and chkItm_Checked index into it by grid row, so they
            // read the features of the page shown.
            results.TotalRcdNum = args.TotalRcdNum;
            results.ErrorMsg = args.ErrorMsg;

            // A null UserState marks a page request, since page requests pass no second argument;
            // export batches carry their last row number.
            if (args.UserState == null)
            {
                //显示属性表格
                results.FeatureSet = args.FeatureSet;
                _dataGrid.ItemsSource = DataSourceCreator.ToDataSource(GenerateData(results));
                _dataPager.IsEnabled = true;
            }
            else
            {
                //导出表格
                int startID = (int)args.UserState;
                // Export rows keep their raw attribute values, without the "-" substitution
                // GenerateData applies to the grid.
                args.FeatureSet.Features.ToList().ForEach(g => exportDatas.Add(g.Attributes));
                // Example with total 450: batches cover 1–200 and 201–400, then 401–450, whose
                // state 450 reaches total and triggers the write.
                if (startID >= total)
                {
                    XDocument xdoc = Utility.ExportExcelFromC1DataGrid(exportDatas);
                    // Disposing the writer also closes exportStream, so each dialog-opened file
                    // takes one export.
                    using (StreamWriter writer = new StreamWriter(exportStream))
                    {
                        xdoc.Save(writer);
                    }

                    C1MessageBox.Show("输出完成！");
                }
                else
                {
                    pmLoad.Show();
                    startID = startID + 1;
                    // The next batch starts after the last row received and spans up to 200 rows,
                    // capped at total.
                    int endId = startID + 199 > total ? total : startID + 199;
                    query.Paging = "mid:" + startID + "," + endId;
                    queryTask.ExecuteAsync(query, endId);
                }
            }
            pmLoad.Hide();
        }
        #endregion

        private void HyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            // The selected grid row indexes into the features of the page currently shown.
            viewManager.OpenModalPopupBox(new DetailList(results.FeatureSet.Features[_dataGrid.SelectedIndex], results.LayerName, this.viewManager.ActualWidth,this.viewManager.ActualHeight, this.viewManager), "查询", false, PopupBoxEffect.FlyInTop);
        }

        List<Dictionary<string, object>> preparedPlanRows = new List<Dictionary<string, object>>();
        List<Dictionary<string, object>> canceledPlanRows = new List<Dictionary<string, object>>();
        List<Dictionary<string, object>> notAllPlanRows = new List<Dictionary<string, object>>();
        /// <summary>
        /// Without select-all, checked rows are collected in notAllPlanRows. With select-all,
        /// unchecked rows are collected in canceledPlanRows as exclusions. Contains and Remove
        /// compare dictionary references; a page read again has new ones, so a row's feature
        /// already collected (same OID) stands for it.
        /// </summary>
        private void chkItm_Checked(object sender, RoutedEventArgs e)
        {
            var cell = _dataGrid.GetCellFromFrameworkElement(sender as FrameworkElement);
            if (cell != null)
            {
                // Selecting the checkbox's row makes SelectedIndex point at the feature this
                // checkbox belongs to.
                _dataGrid.SelectedIndex = cell.Row.Index;
                Dictionary<string, object> attrs = results.FeatureSet.Features[_dataGrid.SelectedIndex].Attributes;
                // Example: if OID 17 was collected while an earlier copy of this page was shown,
                // that stored dictionary replaces the new one, so Contains and Remove below find
                // it.
                attrs = notAllPlanRows.Concat(canceledPlanRows).FirstOrDefault(r => r["OID"].ToString() == attrs["OID"].ToString()) ?? attrs;
                if (!Convert.ToBoolean(this.chkAll.IsChecked))
                {
                    //比对之前的节点集合
                    if (Convert.ToBoolean((sender as CheckBox).IsChecked) && !notAllPlanRows.Contains(attrs))
                        notAllPlanRows.Add(attrs);
                    else if (!Convert.ToBoolean((sender as CheckBox).IsChecked) && notAllPlanRows.Contains(attrs))
                        notAllPlanRows.Remove(attrs);
                }
                else
                {
                    //比对之前的节点集合
                    if (Convert.ToBoolean((sender as CheckBox).IsChecked) && canceledPlanRows.Contains(attrs))
                        canceledPlanRows.Remove(attrs);
                    else if (!Convert.ToBoolean((sender as CheckBox).IsChecked) && !canceledPlanRows.Contains(attrs))
                        canceledPlanRows.Add(attrs);
                }
            }
        }

        private void chkAll_Checked(object sender, RoutedEventArgs e)
        {
            ChangePageState();
        }

        /// <summary>
        /// 翻页后状态仍然保持
        /// </summary>
        private void ChangePageState()
        {
            // Checking chkAll ticks every row's checkbox; unchecking clears them all, including
            // rows ticked one by one.
            if (chkAll != null && Convert.ToBoolean(chkAll.IsChecked))
            {
                foreach (DataGridRow row in this._dataGrid.Rows)
                {
                    // Only rows that have a presenter for the first column, which holds the
                    // checkbox, are changed.
                    var cellPresenter = row.GetCellPresenter(_dataGrid.Columns[0]);
                    if (cellPresenter != null)
                        (cellPresenter.CellContent as CheckBox).IsChecked = true;
                }
            }
            else
            {
                if (_dataGrid != null)
                {
                    foreach (DataGridRow row in this._dataGrid.Rows)
                    {
                        var cellPresenter = row.GetCellPresenter(_dataGrid.Columns[0]);
                        if (cellPresenter != null)
                            (cellPresenter.CellContent as CheckBox).IsChecked = false;
                    }
                }
            }
        }

        private void imgAdd_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            pmLoad.Show();
            // With select-all, the plan is built from a new query for all matching features rather
            // than from the rows shown.
            if (Convert.ToBoolean(this.chkAll.IsChecked))
            {
                #region 如果选中的是“全选”，那么将本次查询都加到已选对象中
                //重新执行查询，使所有结果信息加载到数据表中再按当前查询集加入到计划节点集合中
                QueryTask queryTsk = new QueryTask(SessionManage.Session.MapServiceUrl + "/" + results.LayerID);

                var queryTemp = new Zondy.MapGIS.CIVClient.Tasks.Query();
                // The grid holds only one page, so select-all runs a second query for every
                // feature of the same geometry and condition, using "all" paging.
                queryTemp.Paging = "all";
                queryTemp.Where = query.Where;
                queryTemp.OutFields.Add("*");
                queryTemp.ReturnGeometry = true;
                // The select-all query reuses the constructor's geometry and the list query's
                // Where, so it covers the same records as total.
                queryTemp.Geometry = geometry;
                queryTsk.ExecuteAsync(queryTemp);
                queryTsk.ExecuteCompleted += new EventHandler<QueryEventArgs>(queryTsk_ExecuteCompleted);
                queryTsk.Failed += (s, ex) => C1MessageBox.Show(ex.Error.ToString());
                #endregion
            }
            else
            {
                // Without select-all, only the rows collected through the checkboxes are handed to
                // the toolbar.
                if (notAllPlanRows.Count > 0)
                {
                    // The rows are passed to the toolbar and the result box closes.
                    toolBar.CompletePointPlan(notAllPlanRows);
                    (this.Tag as BoxPage).Close();
                }
                else
                {
                    pmLoad.Hide();
                    C1MessageBox.Show("请选择查询结果以创建计划！");
                    return;
                }
            }
        }

        private void queryTsk_ExecuteCompleted(object sender, QueryEventArgs e)
        {
            if (e.FeatureSet != null)
            {
                // Every returned feature is added first; the exclusions are removed afterwards.
                e.FeatureSet.Features.ToList().ForEach(g => preparedPlanRows.Add(g.Attributes));
                //移除 canceled 项
                if (canceledPlanRows.Count > 0)
                    canceledPlanRows.ForEach(canceled => preparedPlanRows.RemoveAll(row =>
                        //行对象存在相同的OID或相同的属性列“编号”,目前在已选列表中移除操作放到结果列表中进行，因为“OID”和“编号”在图层中不同，
                        //目前的做法是通过OID或者编号的之一一样认为是一样的行对象（即通过OID或者编号删除已选列表中的记录行对象）
                        row["OID"].ToString() == canceled["OID"].ToString() || row["编号"].ToString() == canceled["编号"].ToString()));
                // The plan is completed and the box closed only when a toolbar was supplied.
                if (this.toolBar != null)
                {
                    this.toolBar.CompletePointPlan(preparedPlanRows);
                    this.toolBar.RefreshContentWindow();
                    pmLoad.Hide();
                    (this.Tag as BoxPage).Close();
                }
            }
            else
            {
                // A response without a feature set only shows an error message.
                C1MessageBox.Show("查询出现异常!");
            }
        }
    }
}
