using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.Plot;
using MapGISClientControl;
using PanelManage;
using C1.Silverlight;
using K9PatrolManage.PatrolServices;

namespace K9PatrolManage
{
    public partial class LinePointSet : ChildWindow
    {
        private PatrolPlanToolbar toolBar = null;

        private Geometry geometry = null;

        private string areaType = null;

        /// <summary>This window's point: the toolbar's list holds it once, however often it is confirmed.</summary>
        private LinePoint lp = new LinePoint();

        public LinePointSet(PatrolPlanToolbar toolBar, Geometry geometry, string areaType)
        {
            InitializeComponent();

            this.toolBar = toolBar;
            this.geometry = geometry;
            this.areaType = areaType;

            this.Tag = new System.Windows.Point(215, 130);

            // With no close button, the window is left only through the continue or finish
            // buttons.
            this.HasCloseButton = false;

            this.Loaded += new RoutedEventHandler(LinePointSet_Loaded);
        }

        void LinePointSet_Loaded(object sender, RoutedEventArgs e)
        {
            this.btnFinish.Click += new RoutedEventHandler(btnFinish_Click);

            this.btnContinue.Click += new RoutedEventHandler(btnContinue_Click);
        }

        /*连续拾取*/
        void btnContinue_Click(object sender, RoutedEventArgs e)
        {
            //连续拾取控制参数
            MapToolBar.NoClear = true;

            // The point is recorded before the window closes; without a position it stays open.
            GetInputPointInfo();

            if (!string.IsNullOrEmpty(tbxPosition.Text.Trim()))
                this.Close();
        }

        /*完成拾取*/
        void btnFinish_Click(object sender, RoutedEventArgs e)
        {
            GetInputPointInfo();

            // A path needs at least two points; the point just entered is already in the list when
            // this is checked. Without a position the window stays open, and the count is told
            // only when it falls short.
            if (toolBar.linePointList != null && toolBar.linePointList.Count > 1 && !string.IsNullOrEmpty(tbxPosition.Text.Trim()))
            {
                toolBar.CompleteLinePoinSet();
                this.Close();
            }
            else if (toolBar.linePointList == null || toolBar.linePointList.Count < 2)
            {
                C1MessageBox.Show("到位点个数不足以生成巡检路径，请继续选择地图中的点！");
            }
        }

        /*获取早输入的坐标点信息*/
        private void GetInputPointInfo()
        {
            string position = tbxPosition.Text.Trim();
            string remark = tbxRemark.Text.Trim();
            string starttime = tdStart.Value.ToString();
            string endtime = tdEnd.Value.ToString();

            // Position is required; without it no point is recorded and a message is shown
            // instead.
            if (!string.IsNullOrEmpty(position))
            {
                lp.Position = position;
                lp.Remark = remark;
                lp.StartTime = starttime;
                lp.EndTime = endtime;
                // The picked geometry must be a MapPoint, or the cast throws.
                lp.CoordernateX = ((MapPoint)geometry).X;
                lp.CoordernateY = ((MapPoint)geometry).Y;

                toolBar.GetLinePointSetResult(lp);
            }
            else
            {
                C1MessageBox.Show("请输入坐标点位置信息！");
            }
        }
    }
}
