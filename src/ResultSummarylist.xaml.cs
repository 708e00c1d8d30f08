/*
 * Shows a query result as a paged list of one-line attribute summaries, ties each row to its map
 * feature, and lets the user exclude rows. The constructor shows the error text, an empty notice,
 * or the record count, and in the last case calls showFeatures. showFeatures builds one DetailItem
 * per feature plus a featureList in the same order, and binds them through a PagedCollectionView
 * to the grid and pager. Handlers turn page index and selected row into an index into that list to
 * highlight and pan to the feature, open its details, or add or remove its attributes in the
 * shared PatrolDataSession.CanceledPlanRows. pageChanged can rerun the query for another page and
 * rebuild the rows from the response.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using Zondy.MapGIS.CIVClient;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.Symbols;
using Zondy.MapGIS.CIVClient.Tasks;
using MapGISClientControl;

namespace K9PatrolManage
{
    public partial class ResultSummarylist : UserControl
    {
        /// <summary>
        /// Result passed to the constructor; handlers read the layer name, the layer ID and the
        /// attribute dictionaries used for exclusion from it.
        /// </summary>
        private QueryTaskResult results;
        private List<DataItem> _dataItems = null;

        private List<String> canceledItems = new List<string>();

        SimpleFillSymbol identifySymbol;

        /// <summary>
        /// Holds the features in grid-row order, so an overall row index picks the matching
        /// Graphic.
        /// </summary>
        List<Graphic> featureList;

        int lastPageIndex = 0;

        /// <summary>
        /// Kept so pageChanged can set its Paging and run it again.
        /// </summary>
        private Query query;

        public ResultSummarylist(QueryTaskResult results, Query query)
        {
            InitializeComponent();
            this.results = results;
            this.query = query;
            // A new summary starts with nothing excluded.
            if (PatrolDataSession.CanceledPlanRows != null) PatrolDataSession.CanceledPlanRows.Clear();


            // An error message wins; then a missing or empty feature set; otherwise the count is
            // shown and rows are built.
            if (!String.IsNullOrEmpty(results.ErrorMsg))
            {
                detailsDataGrid.Visibility = Visibility.Collapsed;
                txtMsg.Visibility = Visibility.Visible;
                txtMsg.Text = results.ErrorMsg;
            }
            else if (this.results.FeatureSet == null || this.results.FeatureSet.Features.Count == 0)
            {
                detailsDataGrid.Visibility = Visibility.Collapsed;
                txtMsg.Visibility = Visibility.Visible;
            }
            else
            {
                int totalCount = 0;
                // A TotalRcdNum of 0 counts as unknown, so 0 with 25 returned features shows
                // "共25条".
                if (this.results.TotalRcdNum != 0)
                    totalCount = this.results.TotalRcdNum;
                else
                    totalCount = this.results.FeatureSet.Features.Count;
                txtMsg.Text = "共" + totalCount.ToString() + "条";
                this.showFeatures(results);

            }
        }

        public void showFeatures(QueryTaskResult results)
        {

            // Both lists are rebuilt on every call, replacing the rows of any earlier page.
            _dataItems = new List<DataItem>();


            featureList = new List<Graphic>();
            List<DetailItem> details = new List<DetailItem>();
            foreach (Graphic g in results.FeatureSet.Features)
            {

                StringBuilder builder = new StringBuilder();
                StringBuilder builder1 = new StringBuilder();
                // Every row starts with the "排除" link; HyperlinkButton_cancle_Click flips it.
                String link = "排除";
                foreach (KeyValuePair<String, Object> att in g.Attributes)
                {
                    // Keys listed in filter are skipped. builder1 takes every remaining pair and
                    // builder only pairs with a non-empty value. builder1 is used only when
                    // builder is empty, so a feature whose values are all blank still shows its
                    // keys.
                    if (!filter.Contains(att.Key))
                    {
                        builder1.Append(att.Key + ":" + att.Value + ",");
                        if (!string.IsNullOrEmpty(Convert.ToString(att.Value)))
                        {
                            builder.Append(att.Key + ":" + att.Value + ",");
                        }
                    }
                }
                String res = builder.ToString();

                if (string.IsNullOrEmpty(res))
                    res = builder1.ToString();

                String result = "";
                // Every pair ends with a comma. Long text is cut to 54 characters plus "...", and
                // short text only drops the final comma, so "名称:A,类型:B," becomes "名称:A,类型:B".
                // A feature with no pair shown gets an empty summary.
                if (res.Length > 54)
                {
                    result = res.Substring(0, 54) + "...";
                }
                else if (res.Length > 0)
                {
                    result = res.Substring(0, res.Length - 1);
                }

                details.Add(new DetailItem() { Details = result, link = link});
                featureList.Add(g);
            }


            // The grid and pager share one view, so paging the pager pages the grid.
            PagedCollectionView colV = new PagedCollectionView(details);

            this.detailsDataGrid.ItemsSource = colV;

            this.detailsPager.Source = colV;


        }

        private void addHighlightGraphic(Zondy.MapGIS.CIVClient.Geometry.Geometry geometry)
        {
            Graphic g = new Graphic();
            g.Geometry = geometry;
            g.SetZIndex(1);
            // Points and multipoints get MarketSymbol, polylines lineSymbol and polygons
            // fillSymbol; any other geometry is added with no symbol set.
            if (geometry is MapPoint || geometry is MultiPoint)
            {
                g.Symbol = MarketSymbol;

            }
            else if (geometry is Polyline)
            {
                g.Symbol = this.lineSymbol;
            }
            else if (geometry is Polygon)
            {
                g.Symbol = this.fillSymbol;
            }

            // Drawn on the shared DrawLayer; the selection handler clears that layer first, so
            // only one highlight is shown at a time.
            BaseToolBar.DrawLayer.Graphics.Add(g);
        }

        private void HyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            if (detailsDataGrid.SelectedIndex >= 0)
            {
                // Overall index is the page offset plus the row within the page, so page 2 with
                // size 10 and row 3 gives 23. The details popup gets that feature, the layer name
                // and the view manager's size.
                int nIndex = detailsPager.PageIndex * detailsPager.PageSize + detailsDataGrid.SelectedIndex;
                BaseToolBar.BaseViewManager.OpenModalPopupBox(new DetailList(featureList[nIndex], results.LayerName, BaseToolBar.BaseViewManager.ActualWidth, BaseToolBar.BaseViewManager.ActualHeight, BaseToolBar.BaseViewManager), "查询", false, PopupBoxEffect.Center);
            }
        }

        private void HyperlinkButton_cancle_Loaded(object sender, RoutedEventArgs e)
        {
            HyperlinkButton link = sender as HyperlinkButton;
        }

        private void HyperlinkButton_cancle_Click(object sender, RoutedEventArgs e)
        {
            if (detailsDataGrid.SelectedIndex >= 0)
            {
                int nIndex = detailsPager.PageIndex * detailsPager.PageSize + detailsDataGrid.SelectedIndex;
                DetailItem item = detailsDataGrid.SelectedItem as DetailItem;

                Dictionary<String, object> attributes = results.FeatureSet.Features[nIndex].Attributes;

                // The link text sets the direction. "排除" becomes "加入" and adds the feature's
                // attribute dictionary once; "加入" switches back and removes it. Nothing is
                // recorded if the shared list is null.
                if ((sender as HyperlinkButton).Content.ToString() == "排除")
                {
                    item.link = "加入";
                    if (PatrolDataSession.CanceledPlanRows != null && !PatrolDataSession.CanceledPlanRows.Contains(attributes))
                        PatrolDataSession.CanceledPlanRows.Add(attributes);
                }
                else
                {
                    item.link = "排除";
                    if (PatrolDataSession.CanceledPlanRows != null && PatrolDataSession.CanceledPlanRows.Contains(attributes))
                        PatrolDataSession.CanceledPlanRows.Remove(attributes);
                }

                // Redraws the grid so the changed link text appears.
                detailsDataGrid.Refresh();
            }
        }
        private void detailsDataGrid_SelectionChanged(object sender, C1.Silverlight.DataGrid.DataGridSelectionChangedEventArgs e)
        {
            if (detailsDataGrid.SelectedIndex >= 0)
            {
                int index = detailsPager.PageIndex * detailsPager.PageSize + detailsDataGrid.SelectedIndex;
                BaseToolBar.DrawLayer.Graphics.Clear();
                Graphic g = featureList[index];
                addHighlightGraphic(g.Geometry);
                ////获取要素的中心坐标
                MapPoint point = new MapPoint((g.Geometry.Extent.XMin + g.Geometry.Extent.XMax) / 2, (g.Geometry.Extent.YMin + g.Geometry.Extent.YMax) / 2);
                // Pans to the centre of the feature's extent, so X 100–200 and Y 0–50 gives (150,
                // 25).
                BaseToolBar.DrawMap.PanTo(point);
            }
        }
        /// <summary>
        /// 分页的数据表格
        /// </summary>
        private void detailsPager_PageIndexChanged(object sender, EventArgs e)
        {

        }

        private void pageChanged(int pageIndex)
        {
            // lastPageIndex holds the last page requested, so the same page is not fetched twice in a
            // row. Page 0 is never requested here.
            if (pageIndex > 0 && pageIndex <= detailsPager.PageCount && lastPageIndex != pageIndex)
            {
                lastPageIndex = pageIndex;
                // For page 3 with size 10, s is 30, e is 32, and Paging becomes "mid:30,32".
                int s = pageIndex * detailsPager.PageSize;
                int e = s + 2;

                this.query.Paging = "mid:" + s + "," + e;

                // The task URL is the map service URL plus the layer ID. Both handlers are
                // attached before ExecuteAsync starts.
                QueryTask queryTask = new QueryTask(SessionManage.Session.MapServiceUrl + "/" + results.LayerID);
                queryTask.ExecuteCompleted += new EventHandler<QueryEventArgs>(QueryTask_ExecuteCompleted);
                queryTask.Failed += new EventHandler<Zondy.MapGIS.CIVClient.Tasks.TaskFailedEventArgs>(QueryTask_Failed);
                queryTask.ExecuteAsync(this.query);
            }
        }

        private void QueryTask_ExecuteCompleted(object sender, QueryEventArgs args)
        {
            // Wraps the response in a QueryTaskResult so showFeatures can rebuild the rows from
            // it.
            QueryTaskResult item = new QueryTaskResult();
            item.FeatureSet = args.FeatureSet;
            item.TotalRcdNum = args.TotalRcdNum;
            item.ErrorMsg = args.ErrorMsg;
            showFeatures(item);
        }

        private void QueryTask_Failed(object sender, Zondy.MapGIS.CIVClient.Tasks.TaskFailedEventArgs args)
        {

        }

        /// <summary>
        /// Attribute keys that never appear in the row summaries.
        /// </summary>
        private static List<string> filter = new List<string>() { "ID", "OID", "横座标", "纵座标" };
    }
}
