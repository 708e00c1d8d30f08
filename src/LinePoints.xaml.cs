/*
 * A popup editor for the points of a patrol line. Each incoming LinePoint becomes one horizontal
 * row of six editors: two coordinate boxes, start and end time editors, a position box and a
 * remark box. On OK, every row is read back into a new LinePoint, and the points are joined into
 * an "x,y|x,y" path on a new LinePlanRow. The row and the points are handed to the
 * PatrolPlanToolbar through CompleteLinePlan. Both the Loaded handler and the buttons cast Tag to
 * a BoxPage, so Tag must hold the hosting BoxPage before the control loads.
 */
using System.Windows.Controls;
using SessionManage;
using SessionManage.ServiceReference;
using System;
using System.Windows;
using K9PatrolManage.PatrolServices;
using Zondy.MapGIS.CIVClient.Geometry;
using System.Collections.Generic;
using Zondy.MapGIS.CIVClient;
using GDev.PopupBox;
using Zondy.MapGIS.CIVClient.Renderer;
using System.Windows.Media;
using C1.Silverlight.DateTimeEditors;

namespace K9PatrolManage
{
    public partial class LinePoints : UserControl
    {
        private List<Graphic> graphicList = new List<Graphic>();

        private List<LinePoint> linePoints = new List<LinePoint>();

        private PatrolPlanToolbar patrolPlanToolbar;

        /// <summary>
        /// Holds the caller's list. It is only read to build rows on load and is never written
        /// back.
        /// </summary>
        private List<LinePoint> linePointList = new List<LinePoint>();

        public LinePoints(List<LinePoint> linePointList, PatrolPlanToolbar patrolPlanToolbar)
        {
            InitializeComponent();
            this.linePointList = linePointList;
            this.patrolPlanToolbar = patrolPlanToolbar;
            this.Loaded += LinePoints_Loaded;
            this.Unloaded += LinePoints_Unloaded;
            this.BtnOK.Click += BtnOK_Click;
            this.BtnClose.Click += BtnClose_Click;
        }

        void LinePoints_Unloaded(object sender, RoutedEventArgs e)
        {
            graphicList.Clear();
        }

        void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            (this.Tag as BoxPage).Close();
        }

        void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            if (stpLinePoints.Children.Count > 0)
            {
                LinePlanRow linePlanRow = new LinePlanRow();
                // This local list shadows the field, so the caller's list stays unchanged and a
                // fresh list is passed on.
                List<LinePoint> linePointList = new List<LinePoint>();
                // Uses a fixed administrator name as AddMan when no user is in the session.
                linePlanRow.AddMan = Session.UserInfo != null ? Session.UserInfo.TrueName : "系统管理员";
                linePlanRow.AddTime = DateTime.Now;
                linePlanRow.IsNormal = false;
                linePlanRow.IsUsed = false;
                string mapPointPath = "";
                foreach (StackPanel stackPanel in stpLinePoints.Children)
                {
                    // Each row must keep the child order built by generateStackPanel. A coordinate
                    // that is no number keeps the popup open.
                    LinePoint linePoint;
                    try
                    {
                        linePoint = getLinePoint(stackPanel);
                    }
                    catch (FormatException)
                    {
                        C1.Silverlight.C1MessageBox.Show("请输入正确的坐标！");
                        return;
                    }
                    linePointList.Add(linePoint);
                    // Each point adds "x,y|" to the path. For (1,2) and (3,4) the path becomes
                    // "1,2|3,4|".
                    mapPointPath += linePoint.CoordernateX + "," + linePoint.CoordernateY + "|";
                }
                // Strips the trailing '|', giving "1,2|3,4". The Children.Count check above
                // ensures the string is not empty here.
                linePlanRow.Area = mapPointPath.Substring(0, mapPointPath.Length - 1);
                // Points arrive in the same order as the rows on screen.
                patrolPlanToolbar.CompleteLinePlan(linePlanRow, linePointList);
                (this.Tag as BoxPage).Close();
            }
        }

        void LinePoints_Loaded(object sender, RoutedEventArgs e)
        {
            // Sizes the scroll area to the popup, leaving 210 pixels for the rest. A
            // 600-pixel-high BoxPage gives a 390-pixel list.
            this.scvLinePoints.Height = (this.Tag as BoxPage).ActualHeight - 210;
            linePointList.ForEach(delegate(LinePoint linePoint) {

                StackPanel stackPanel = generateStackPanel(linePoint);
                stpLinePoints.Children.Add(stackPanel);
            });
        }

        /// <summary>
        /// 将点转换成字符串,点为null时返回空字符串
        /// </summary>
        /// <param name="point">点</param>
        private static string MapPointToString(MapPoint point)
        {
            string str = string.Empty;
            if (null != point)
            {
                str = point.X + "," + point.Y;
            }
            return str;
        }

        /// <summary>
        /// Builds one row. The child order (X, Y, start, end, position, remark) is the index layout
        /// that getLinePoint reads, so the two must change together.
        /// </summary>
        private StackPanel generateStackPanel(LinePoint linePoint)
        {
            StackPanel stackPanel = new StackPanel();
            stackPanel.Orientation = Orientation.Horizontal;
            TextBox coordernateX = this.GetPackagedTbx();
            coordernateX.Width = 110;
            coordernateX.Text = linePoint.CoordernateX.ToString();
            coordernateX.Margin = new Thickness(0, 0, 10, 0);
            TextBox coordernateY = this.GetPackagedTbx();
            coordernateY.Width = 110;
            coordernateY.Text = linePoint.CoordernateY.ToString();
            coordernateY.Margin = new Thickness(0, 0, 10, 0);
            C1TimeEditor startTime = new C1TimeEditor();
            startTime.Width = 60;
            // The time editors step in one-hour increments.
            startTime.Increment = new TimeSpan(1, 0, 0);
            startTime.Format = C1TimeEditorFormat.LongTime;
            startTime.AllowNull = true;
            // DateTime.Parse throws FormatException if StartTime is not a date or time string.
            // Only hour and minute are kept, so "08:30:45" shows as 08:30:00.
            startTime.Value = new TimeSpan(DateTime.Parse(linePoint.StartTime).Hour, DateTime.Parse(linePoint.StartTime).Minute, 0);
            startTime.Margin = new Thickness(0, 0, 10, 0);
            C1TimeEditor endTime = new C1TimeEditor();
            endTime.Width = 60;
            endTime.Increment = new TimeSpan(1, 0, 0);
            endTime.Format = C1TimeEditorFormat.LongTime;
            // AllowNull lets the user clear the editor. getLinePoint then reads a null Value.
            endTime.AllowNull = true;
            endTime.Value = new TimeSpan(DateTime.Parse(linePoint.EndTime).Hour, DateTime.Parse(linePoint.EndTime).Minute, 0);
            endTime.Margin = new Thickness(0, 0, 10, 0);
            TextBox position = this.GetPackagedTbx();
            position.Width = 100;
            position.Text = linePoint.Position;
            position.Margin = new Thickness(0, 0, 10, 0);
            TextBox remark = this.GetPackagedTbx();
            remark.Width = 100;
            remark.Text = linePoint.Remark;
            remark.Margin = new Thickness(0, 0, 10, 0);
            stackPanel.Children.Add(coordernateX);
            stackPanel.Children.Add(coordernateY);
            stackPanel.Children.Add(startTime);
            stackPanel.Children.Add(endTime);
            stackPanel.Children.Add(position);
            stackPanel.Children.Add(remark);
            return stackPanel;
        }

        private LinePoint getLinePoint(StackPanel stp)
        {
            return new LinePoint()
            {
                CoordernateX = Convert.ToDouble((stp.Children[0] as TextBox).Text),
                CoordernateY = Convert.ToDouble((stp.Children[1] as TextBox).Text),
                StartTime = Convert.ToString((stp.Children[2] as C1TimeEditor).Value),
                EndTime = Convert.ToString((stp.Children[3] as C1TimeEditor).Value),
                Position = (stp.Children[4] as TextBox).Text,
                Remark = (stp.Children[5] as TextBox).Text
            };
        }

        /// <summary>
        /// Creates a white, 14-point TextBlock styled from the application resource
        /// "NormalTextBlockStyle".
        /// </summary>
        private TextBlock GetPackagedTbk()
        {
            TextBlock tbk = new TextBlock();
            tbk.Style = Application.Current.Resources["NormalTextBlockStyle"] as Style;
            tbk.Foreground = new SolidColorBrush(Colors.White);
            tbk.FontSize = 14;
            return tbk;
        }

        private TextBox GetPackagedTbx()
        {
            TextBox tbx = new TextBox();
            // If the resource is missing, the "as" cast yields null and the box keeps its default
            // style.
            tbx.Style = Application.Current.Resources["NormalTextBoxStyle"] as Style;
            tbx.FontSize = 14;
            return tbx;
        }

        /// <summary>
        /// 将字符串转换为点对象
        /// </summary>
        /// <param name="pointStr">点对象字符串</param>
        private static MapPoint StringToMapPoint(string pointStr)
        {
            MapPoint p = new MapPoint();
            // The comma must come after at least one character. "12.5,30" gives (12.5, 30), and
            // text after a second comma is ignored. Anything else returns a default MapPoint.
            if (!string.IsNullOrEmpty(pointStr) && pointStr.IndexOf(',') > 0)
                p = new MapPoint(Convert.ToDouble(pointStr.Split(',')[0]), Convert.ToDouble(pointStr.Split(',')[1]));
            return p;
        }

        private void start_ValueChanged(object sender, NullablePropertyChangedEventArgs<TimeSpan> e)
        {
            C1.Silverlight.DateTimeEditors.C1TimeEditor s = (C1.Silverlight.DateTimeEditors.C1TimeEditor)sender;

        }

        private void end_ValueChanged(object sender, NullablePropertyChangedEventArgs<TimeSpan> e)
        {

        }
    }
}
