/*
 * Shows one plan record's fields as label and value rows. On load it asks the patrol service for
 * the record's columns by table name and ID, then builds one row per column with ColumnShow.
 * Columns that carry image URLs put their pictures into the shared cfPictures control instead of
 * their own row. The control expects to be hosted in a BoxPage stored in its Tag, which sizes the
 * scroll area and is closed when the locations popup opens.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;
using SessionManage;
using System.Windows.Media.Imaging;
using GDev.PopupBox;
using PanelManage.ViewItem;

namespace K9PatrolManage
{
    public partial class PointDetail : UserControl
    {
        /// <summary>
        /// 要素ID
        /// </summary>
        private int pointID;

        /// <summary>
        /// 数据库表名
        /// </summary>
        private string tableName;

        /// <summary>
        /// 范围类型
        /// </summary>
        private string areaType;

        /// <summary>
        /// 巡查计划面板
        /// </summary>
        private PatrolPlanSlate patrolPlanSlate;

        public PointDetail(int pointID, string tableName, string areaType, PatrolPlanSlate patrolPlanSlate)
        {
            InitializeComponent();

            this.pointID = pointID;

            this.tableName = tableName;

            //范围类型
            this.areaType = areaType;

            this.patrolPlanSlate = patrolPlanSlate;

            this.Loaded += new RoutedEventHandler(PointDetail_Loaded);
        }

        void PointDetail_Loaded(object sender, RoutedEventArgs e)
        {
            //巡查计划明细后台服务
            PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));

            patrolService.GetRowPlanDetailAsync(tableName, pointID);
            patrolService.GetRowPlanDetailCompleted += new EventHandler<GetRowPlanDetailCompletedEventArgs>(patrolService_GetRowPlanDetailCompleted);

            // Tag must already hold the hosting BoxPage when Loaded fires; the scroll viewer is
            // sized 150 pixels shorter and 65 pixels narrower than it.
            scvDetail.Height = (this.Tag as BoxPage).ActualHeight - 150;
            scvDetail.Width = (this.Tag as BoxPage).ActualWidth - 65;

            // The locations button is shown and wired only when areaType equals the literal 线范围;
            // otherwise it keeps its XAML visibility.
            if (areaType == "线范围")
            {
                hybtLocations.Visibility = System.Windows.Visibility.Visible;
                hybtLocations.Click += new RoutedEventHandler(hybtLocations_Click);
            }
        }

        private void hybtFeedBack_Click(object sender, RoutedEventArgs e)
        {
            //反馈详情
            FeedBackDetail feedBackDetail = new FeedBackDetail(tableName, pointID, false);

            // Opens feedback details for the same table and ID in a 600 by 640 modal; unlike the
            // locations button, this leaves the current box open.
            MapGISClientControl.BaseToolBar.BaseViewManager.OpenModalPopupBox1(feedBackDetail, "反馈详情", true, MapGISClientControl.PopupBoxEffect.从中间放大显示, 600, 640);
        }

        void hybtLocations_Click(object sender, RoutedEventArgs e)
        {
            //布点位详情
            LinePointsList linePointsList = new LinePointsList(tableName, pointID);

            // After the locations list opens, the hosting BoxPage is closed, so this detail view
            // is replaced rather than stacked.
            MapGISClientControl.BaseToolBar.BaseViewManager.OpenModalPopupBox(linePointsList, "到位点详情", false, MapGISClientControl.PopupBoxEffect.从中间放大显示);

            (this.Tag as BoxPage).Close();
        }

        /// <summary>
        /// Rows are appended in the order the service returns them; any exception, including one
        /// from reading a failed result, is swallowed and leaves the rows already added.
        /// </summary>
        private void patrolService_GetRowPlanDetailCompleted(object sender, GetRowPlanDetailCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success) //成功
                {
                    if (e.rowPlanDetail.Count > 0)
                    {
                        e.rowPlanDetail.ForEach(row =>
                        {
                            StackPanel stackPanel = ColumnShow(row);
                            stpDetail.Children.Add(stackPanel);
                        });
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 字段显示
        /// </summary>
        private StackPanel ColumnShow(PatrolServices.TableColumn column)
        {
            TextBlock txtBlockName = new TextBlock();
            txtBlockName.Style = Application.Current.Resources["NormalTextBlockStyle"] as Style;
            txtBlockName.Text = column.Name + ":";
            txtBlockName.Foreground = Application.Current.Resources["patrolPlanDetailNameForeground"] as SolidColorBrush;
            txtBlockName.FontSize = 14;
            // A fixed 90-pixel label width lines up the values across rows.
            txtBlockName.Width = 90;

            StackPanel valueStackPanel = new StackPanel();  //显示值
            valueStackPanel.Orientation = Orientation.Horizontal;

            // Image columns add one Grid per URL to cfPictures and leave valueStackPanel empty, so
            // their row shows only the label.
            if (column.ImageUrls != null && column.ImageUrls.Count > 0)
            {
                cfPictures.Visibility = System.Windows.Visibility.Visible;

                column.ImageUrls.ForEach(imageUrl =>
                {
                    Grid imageGrid = new Grid();
                    // The URL joins the server URL and the relative path, then turns every
                    // backslash into a slash: base + "/" + "img\a.jpg" becomes base/img/a.jpg.
                    imageGrid.Children.Add(new Image() { Source = new BitmapImage(new Uri((Session.PatrolServerURL + "/" + imageUrl).Replace("\\", "/"))), Stretch = Stretch.Uniform });
                    cfPictures.Items.Add(imageGrid);
                });
            }
            else
            {
                TextBlock txtBlockValue = new TextBlock();
                txtBlockValue.Style = Application.Current.Resources["NormalTextBlockStyle"] as Style;

                // smallint columns are shown as flags: "0" or an empty string shows 否, and any
                // other value shows 是.
                if (column.DataType == "smallint")
                {
                    txtBlockValue.Text = (column.Value == "0" || column.Value == "") ? "否" : "是";
                }
                else
                {
                    // For other types the value "0" is shown as blank, while a value such as "5"
                    // shows as 5.
                    txtBlockValue.Text = (column.Value == "0") ? "" : column.Value; 
                }
                txtBlockValue.Foreground = Application.Current.Resources["patrolPlanDetailValueForeground"] as SolidColorBrush;
                txtBlockValue.FontSize = 14;
                txtBlockValue.TextWrapping = TextWrapping.Wrap;
                valueStackPanel.Children.Add(txtBlockValue);
            }

            StackPanel rootStackPanel = new StackPanel();
            rootStackPanel.Orientation = Orientation.Horizontal;
            rootStackPanel.Children.Add(txtBlockName);
            rootStackPanel.Children.Add(valueStackPanel);

            return rootStackPanel;
        }
    }
}
