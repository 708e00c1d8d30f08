/*
 * Collects a name and remark for an area already drawn on the map and hands the result back to the
 * patrol plan toolbar. The toolbar opens this window with the drawn geometry; when Finish is
 * pressed with a name, the polygon's vertices are flattened into one text string. That string goes
 * into a PatrolArea, which is passed to toolBar.GetAreaSetResult, and then the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Geometry;
using Zondy.MapGIS.CIVClient.Symbols;
using K9PatrolManage.PatrolServices;
using C1.Silverlight;
using Zondy.MapGIS.CIVClient.Toolkit.Editor;

namespace K9PatrolManage
{
    public partial class AreaSet : ChildWindow
    {
        /// <summary>
        /// Receives the finished PatrolArea through GetAreaSetResult; it is called only when a name
        /// was entered.
        /// </summary>
        private PatrolPlanToolbar toolBar;
        /// <summary>
        /// Must be a Polygon because btnFinish_Click casts it. Any other geometry throws there, the
        /// exception is caught, and the window stays open.
        /// </summary>
        private Geometry geometry;
        private string areaType;
        public AreaSet(PatrolPlanToolbar toolBar,Geometry geometry,string areaType)
        {
            InitializeComponent();
            this.toolBar = toolBar;
            this.geometry = geometry;
            this.areaType = areaType;
            this.Tag = new Point(102, 30);
            this.Loaded += new RoutedEventHandler(AreaSet_Loaded);
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AreaSet_Loaded(object sender, RoutedEventArgs e)
        {
            // The button handlers are attached once the window has loaded rather than in the
            // constructor.
            btnFinish.Click += new RoutedEventHandler(btnFinish_Click);
            btnCancel.Click += new RoutedEventHandler(btnCancel_Click);
        }

        /// <summary>
        /// Built up by btnFinish_Click, which appends every vertex of every ring in order as
        /// "X,Y|". For example, a ring (1,2),(3,4) gives "1,2|3,4|"; rings are concatenated with
        /// nothing marking where one ends.
        /// </summary>
        private string PointString = "";

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFinish_Click(object sender, RoutedEventArgs e)
        {
            PatrolArea area = new PatrolArea();
            try
            {
                string areaName = tbxName.Text.Trim();
                string remark = tbxRemark.Text.Trim();
                // A blank or whitespace-only name shows a prompt, leaves PointString untouched and
                // keeps the window open.
                if (!string.IsNullOrEmpty(areaName))
                {
                    Polygon polygon = (Polygon)geometry;
                    PointCollection points;
                    MapPoint point;
                    for (int i = 0; i < polygon.Rings.Count; i++)
                    {
                        points = polygon.Rings[i];
                        for (int j = 0; j < points.Count; j++)
                        {
                            point = points[j];
                            PointString += point.X + "," + point.Y + "|";
                        }
                    }
                    area.AreaName = areaName;
                    area.Remark = remark;
                    area.OriginalArea = PointString;
                    // The toolbar gets the area before this window closes.
                    toolBar.GetAreaSetResult(area);
                    this.Close();
                }
                else
                {
                    C1MessageBox.Show("请输入区域名称！");
                }
            }
            catch
            {
                
            }
        }


    }
}
