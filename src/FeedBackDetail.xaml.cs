/*
 * Shows the feedback stored for one point of one table in a popup hosted by a BoxPage, which must
 * already be in Tag when the control loads. On load it sizes its panels from the host page and the
 * base map view, then asks the patrol service for the feedback rows asynchronously. When the rows
 * arrive they are kept in feedbackRows and either grouped into a tree of group names or, when no
 * group name exists, drawn straight into the result panel. Selecting a tree node filters the kept
 * rows by group and rebuilds the panel, one horizontal row per feedback entry.
 */
using System;
using System.Collections.Generic;
using MapGISClientControl;
using PanelManage;
using SessionManage;
using System.Windows;
using K9PatrolManage.PatrolServices;
using GDev.PopupBox;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Browser;

namespace K9PatrolManage
{
    public partial class FeedBackDetail
    {
        private string tableName;
        private int pointID;
        bool IsEditable=true;
        List<PatrolServices.FeedBackRow> feedbackRows;
        /// <summary>
        /// Only stores the arguments and hooks Loaded. Sizing and the service call wait until the
        /// control has loaded because they need the host page in Tag and real ActualWidth and
        /// ActualHeight values.
        /// </summary>
        public FeedBackDetail(string tableName, int pointID, bool IsEditable)
        {
            InitializeComponent();
            this.tableName = tableName;
            this.pointID = pointID;
            this.IsEditable = IsEditable;
            this.Loaded += new RoutedEventHandler(FeedBackDetail_Loaded);
        }
        private void FeedBackDetail_Loaded(object sender, RoutedEventArgs e)
        {
            // Tag must already hold a BoxPage here, otherwise the cast yields null and this line
            // throws. The scroll viewer leaves 150 pixels of height and 315 of width for the rest
            // of the host page.
            scvDetail.Height = (this.Tag as BoxPage).ActualHeight-150;
            scvDetail.Width = (this.Tag as BoxPage).ActualWidth-315;
            ctclQueryResult.Width = MapGISClientControl.BaseToolBar.BaseViewManager.ActualWidth-315;
            ctclQueryResult.Height = lstQueryResult.Height = MapGISClientControl.BaseToolBar.BaseViewManager.ActualHeight-155;
            lstQueryResult.SelectedItemChanged+=new RoutedPropertyChangedEventHandler<object>(lstQueryResult_SelectedItemChanged);
            // The service address is the session's patrol server URL with the service file
            // appended. The reply is handled in patrolService_GetPlanFeedBackCompleted.
            var patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
            patrolService.GetPlanFeedBackAsync(tableName, pointID);
            patrolService.GetPlanFeedBackCompleted += new EventHandler<GetPlanFeedBackCompletedEventArgs>(patrolService_GetPlanFeedBackCompleted);
        }
        void patrolService_GetPlanFeedBackCompleted(object sender, GetPlanFeedBackCompletedEventArgs e)
        {
            try
            {
                // All four conditions must hold before the tree is built. A transport error, a
                // non-success result code, a null list or an empty list all lead to the
                // placeholder node instead.
                if (e.Error == null && e.Result == ErrorMsg.Success && e.feedBackDetail != null && e.feedBackDetail.Count > 0)
                {
                    feedbackRows = e.feedBackDetail;
                    GenerateResultTree();
                }
                else
                {
                    // feedbackRows is not set on this path, so on a first load it stays null and
                    // selecting this node returns early in lstQueryResult_SelectedItemChanged.
                    lstQueryResult.Items.Add(new TreeViewItem() { Header = "未查询到反馈信息" });
                }
            }
            catch
            {
            }
        }

        //动态生成查询结果树，根据记录集
        protected void GenerateResultTree()
        {
            if (feedbackRows != null && feedbackRows.Count > 0)
            {
                // Rows whose Word is the feedback-time label are left out, so they never create a
                // group of their own. For example, rows with group names A, A, B and empty give
                // the keys A, B and the empty key.
                var groups = from feedback in feedbackRows
                             where feedback.Word != "反馈时间" //group没有反馈时间
                             group feedback by feedback.GroupName into g
                             select new { Key = g.Key, Count = g.Count() };//分组的话key是组名
                foreach (var g in groups)
                {
                    // Null or empty group names get no node, so ungrouped rows appear only in the
                    // flat view below.
                    if (!string.IsNullOrEmpty(g.Key))
                    {
                        TreeViewItem treeItemNode = new TreeViewItem();
                        treeItemNode.Style = Application.Current.Resources["detailTreeViewItemStyle"] as Style;
                        treeItemNode.Header = g.Key;
                        lstQueryResult.Items.Add(treeItemNode);
                    }
                }
                // The count covers every node in the tree, so the flat view is used only when no
                // group produced a node, for example when every row has an empty GroupName. All
                // rows are then shown, the feedback-time row included.
                if (lstQueryResult.Items.Count <= 0)//没有分组，直接显示全部反馈
                {
                    GenerateResultPanel(feedbackRows);
                }
            }
        }
        //查询结果树选择更改事件
        private void lstQueryResult_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The cast relies on every item being a TreeViewItem, which holds for all nodes this
            // class adds.
            TreeViewItem treeViewItem = (TreeViewItem)lstQueryResult.SelectedItem;
            if (treeViewItem == null || feedbackRows == null)
                return;
            List<PatrolServices.FeedBackRow> selecteds = new List<PatrolServices.FeedBackRow>();
            foreach (var fb in feedbackRows)
            {
                // GroupName is compared exactly with the node's header text, so the feedback-time
                // row is also shown when it carries the same group name.
                if (fb.GroupName == treeViewItem.Header.ToString())
                    selecteds.Add(fb);
            }
            GenerateResultPanel(selecteds);
        }
        //生成查询结果面板
        protected void GenerateResultPanel(List<PatrolServices.FeedBackRow> rows)
        {
            // Clearing first makes each selection replace the previous panel rather than add to
            // it. Rows are then added in list order.
            ctclQueryResult.Children.Clear();
            //生成表格面板内容
            foreach (var row in rows)
            {
                ctclQueryResult.Children.Add(generateFeedRow(row));
            }
        }
        //生成有排查状态的行
        private StackPanel generateFeedRow(PatrolServices.FeedBackRow row)
        {
            StackPanel sp = new StackPanel();
            sp.Orientation = System.Windows.Controls.Orientation.Horizontal;
            sp.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            sp.Margin = new Thickness(100, 0, 0, 10);
            try
            {
                TextBlock tbk = GetPackagedTbk();
                tbk.Text = row.Word;
                // A fixed label width of 240 keeps the value controls lined up in one column.
                tbk.Width = 240;
                sp.Children.Add(tbk);
                if (row.DataType == "bool")
                {
                    CheckBox cb = new CheckBox();
                    // The box is checked for any value other than "0" or the empty string, so "1",
                    // "true" and a null Value all show as checked.
                    cb.IsChecked = row.Value != "0" && row.Value != "" ? true : false;
                    sp.Children.Add(cb);
                }
                else
                    if (row.DataType == "image")
                    {
                        if (row.ImageUrls != null && row.ImageUrls.Count > 0)
                        {
                            int i = 0;
                            foreach (var imageUrl in row.ImageUrls)
                            {
                                i++;
                                HyperlinkButton hb = new HyperlinkButton();
                                // Links are numbered from 1 in ImageUrls order. i is incremented
                                // first, so ImageUrls[i - 1] is the current entry.
                                hb.Content = i.ToString() + " ";
                                hb.Name = "_" + i.ToString();
                                Uri uri = new Uri((SessionManage.Session.PatrolServerURL.Split('/')[0] + "/" + SessionManage.Session.PatrolServerURL.Split('/')[1] + "/" + SessionManage.Session.PatrolServerURL.Split('/')[2] + "/" + SessionManage.Session.PatrolServerURL.Split('/')[3] + "/" + row.ImageUrls[i - 1]).Replace("\\","/"));
                                hb.Tag = uri;
                                hb.Click += new RoutedEventHandler(btn_Click);
                                sp.Children.Add(hb);
                                // A 10-pixel-wide rectangle spaces the numbered links apart.
                                sp.Children.Add(new Rectangle { Width = 10 });
                            }
                        }
                        else
                        {
                            TextBlock tbmsg = GetPackagedTbk();
                            tbmsg.Text = "未查询到多媒体信息！";
                            tbmsg.Width = 240;
                            sp.Children.Add(tbmsg);
                        }
                    }
                    else
                    {
                        TextBox tbx = GetPackagedTbx();
                        tbx.Text = row.Value;
                        sp.Children.Add(tbx);
                    }
            }
            catch
            {
                // Any exception in the try ends up here, not only those from the image branch.
                // Children already added, such as the Word label or earlier links, stay in the
                // row, and the message is appended after them.
                TextBlock tbmsg = GetPackagedTbk();
                tbmsg.Text = "未查询到多媒体信息！";
                tbmsg.Width = 240;
                sp.Children.Add(tbmsg);
            }
            return sp;
        }

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            HyperlinkButton hb = (HyperlinkButton)sender;
            Uri uri = (Uri)hb.Tag;
            // Opens the image address stored in the link's Tag in a new browser window of the
            // hosting page.
            HtmlPage.Window.Navigate(uri, "_blank");
        }
        private TextBlock GetPackagedTbk()
        {
            TextBlock TbkDefult = new TextBlock();
            // The style is looked up by key. If the resource is missing, "as" yields null and the
            // control keeps its default style, while the font size still applies.
            TbkDefult.Style = Application.Current.Resources["NormalTextBlockStyle"] as Style;
            TbkDefult.FontSize = 14;
            return TbkDefult;
        }
        private HyperlinkButton GetPackagedHybt()
        {
            HyperlinkButton HybtDefult = new HyperlinkButton();
            HybtDefult.Style = Application.Current.Resources["NormalHyperlinkButtonStyle"] as Style;
            HybtDefult.Margin = new Thickness(3, 0, 3, 0);
            HybtDefult.Cursor = Cursors.Hand;
            HybtDefult.FontSize = 14;
            return HybtDefult;
        }

        private TextBox GetPackagedTbx()
        {
            TextBox text = new TextBox();
            text.Style = Application.Current.Resources["NormalTextBoxStyle"] as Style;
            // The width of 240 matches the label width, so values sit in an even column.
            text.Width = 240;
            text.Height = 22;
            text.FontSize = 14;
            return text;
        }
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Closes the host page taken from Tag, with the same assumption as on load.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            (this.Tag as BoxPage).Close();
        }

    }
}
