/*
 * Shows one patrol person as a map marker with their name and picture. If the marker stands for a
 * replayed track, the name turns red and a replay tooltip is set. Otherwise, if the person is
 * offline, an offline GIF and tooltip are shown. Hovering the picture fades in four action
 * buttons, and leaving the control fades them out and collapses them. Clicking a button opens a
 * detail, message or event popup through the ViewManager, or draws today's trace through the
 * static PatrolTraceController.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using K9PatrolManage.Model;
using C1.Silverlight.Imaging;

using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Symbols;
using MapGISClientControl;
using PanelManage;

namespace K9PatrolManage
{
    public partial class PatrolMen : UserControl
    {
        /// <summary>
        /// Built in the constructor from the session's patrol server address; it is handed to
        /// PatrolTraceController when the trace button is clicked.
        /// </summary>
        private string ServiceUrl = string.Empty;

        private ViewManager viewManager;
        private Map drawMap;
        public PatrolMenMod thisMan;
        /// <summary>
        /// Backing fields for the four properties below; the constructor fills the first three.
        /// </summary>
        private bool IsClickEnabled = false;
        private bool IsOnTheWay = false;
        private bool IsOnline = false;
        private bool IsClosed = false;

        #region 属性
        public bool ClickEnabled
        {
            set { this.IsClickEnabled = value; }
            get { return this.IsClickEnabled; }
        }

        public bool OnTheWay
        {
            set { this.IsOnTheWay = value; }
            get { return this.IsOnTheWay; }
        }

        public bool Online
        {
            set { this.IsOnline = value; }
            get { return this.IsOnline; }
        }

        public bool Closed
        {
            set { this.IsClosed = value; }
            get { return this.IsClosed; }
        }
        #endregion

        /// <summary>
        /// Any exception during setup is caught and discarded, so the steps after the failing one
        /// are skipped silently, including the Loaded subscription.
        /// </summary>
        public PatrolMen( ViewManager viewManager, Map drawMap, PatrolMenMod thisMan,
            bool IsClickEnabled, bool IsOnTheWay)
        {
            try
            {
                InitializeComponent();
                ServiceUrl = SessionManage.Session.PatrolServerURL + "/PatrolService.svc";

                this.viewManager = viewManager;
                this.drawMap = drawMap;
                this.thisMan = thisMan;
                // Copied once from the model; later changes to thisMan.IsOnline do not update this
                // flag.
                this.IsOnline = thisMan.IsOnline;
                this.IsClickEnabled = IsClickEnabled;
                this.IsOnTheWay = IsOnTheWay;

                if (IsOnTheWay)
                {
                    this.PatrolMenName.Foreground = new SolidColorBrush(Colors.Red);
                }

                this.PatrolMenName.Text = thisMan.PTMen_Name;

                // The offline GIF is used only when the marker is not a replay; a replay marker
                // gets the replay tooltip below instead.
                if (thisMan.IsOnline == false && IsOnTheWay == false)
                {
                    //离线
                    C1.Silverlight.Imaging.C1GifImage GIFImage = new C1.Silverlight.Imaging.C1GifImage();
                    GIFImage.UriSource = new Uri("/K9PatrolManage;component/PatrolSpirit/xxylx.gif", UriKind.Relative);
                    this._image.Source = GIFImage;

                    System.Windows.Controls.ToolTipService.SetToolTip(this._image, this.thisMan.PTMen_Name + "当前离线");//提示
                }
                if (IsOnTheWay)
                    System.Windows.Controls.ToolTipService.SetToolTip(this._image, this.thisMan.PTMen_Name + "正在回放轨迹");//提示

                // MouseLeave is attached only once the control has loaded, so the buttons cannot
                // be hidden before they exist in the visual tree.
                Loaded += new RoutedEventHandler(PatrolMen_Loaded);
            }
            catch { }
        }

        private void PatrolMen_Loaded(object sender, RoutedEventArgs e)
        {
            MouseLeave += new MouseEventHandler(PatrolMen_MouseLeave);
        }

        private void PatrolMen_MouseLeave(object sender, MouseEventArgs e)
        {
            // Fade-out durations shrink from EventBtn (1000 ms) to InfoBtn (250 ms). Each button
            // is collapsed right after its fade starts, and the finished animation holds Opacity
            // at 0 until ShowCircles restarts it from 0.
            HiddenCircles(this.EventBtn, 1000);
            this.EventBtn.Visibility = Visibility.Collapsed;

            HiddenCircles(this.CallBtn, 750);
            this.CallBtn.Visibility = Visibility.Collapsed;

            HiddenCircles(this.TraceBtn, 500);
            this.TraceBtn.Visibility = Visibility.Collapsed;

            HiddenCircles(this.InfoBtn, 250);
            this.InfoBtn.Visibility = Visibility.Collapsed;
        }

        /** begin 动画
         * 
         * mouse_enter时，显示按钮
         * 每个按钮后是一个带有动画的圆
         * mouse_leave时，隐藏圆
         */

        /// <summary>
        /// 隐藏圆动画
        /// </summary>
        /// <param name="target"></param>
        /// <param name="ms"></param>
        private void HiddenCircles(DependencyObject target, int ms)
        {
            // The storyboard targets the element and the animation inherits that target, so only
            // the Opacity path is set on the animation. For example, ms = 250 fades from 0.9 to 0
            // in a quarter second.
            Storyboard sb = new Storyboard();
            Storyboard.SetTarget(sb, target);

            DoubleAnimation da = new DoubleAnimation();
            da.Duration = new Duration(new TimeSpan(0, 0, 0, 0, ms));
            da.From = 0.9;
            da.To = 0;

            Storyboard.SetTargetProperty(da, new PropertyPath("Opacity"));
            sb.Children.Add(da);
            sb.Begin();
        }

        /// <summary>
        /// 图片动画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseEnter(object sender, MouseEventArgs e)
        {
            // Replay markers never show the action buttons, so no detail, trace, message or event
            // action is reachable from them.
            if (IsOnTheWay == true)//过去轨迹，不能查看详细信息
                return;
          
                // The buttons are made visible first so the fade-in can be seen. Durations grow
                // from 200 to 800 ms, so InfoBtn reaches 0.9 first and EventBtn last.
                this.InfoBtn.Visibility = Visibility.Visible;
                ShowCircles(this.InfoBtn, 200);

                this.TraceBtn.Visibility = Visibility.Visible;
                ShowCircles(this.TraceBtn, 400);

                this.CallBtn.Visibility = Visibility.Visible;
                ShowCircles(this.CallBtn, 600);

                this.EventBtn.Visibility = Visibility.Visible;
                ShowCircles(this.EventBtn, 800);
            
        }

        /// <summary>
        /// 显示圆动画
        /// </summary>
        /// <param name="target"></param>
        /// <param name="ms"></param>
        private void ShowCircles(DependencyObject target, int ms)
        {
            // Mirror of HiddenCircles, animating Opacity from 0 to 0.9 over ms milliseconds.
            Storyboard sb = new Storyboard();
            Storyboard.SetTarget(sb, target);

            DoubleAnimation da = new DoubleAnimation();
            da.Duration = new Duration(new TimeSpan(0, 0, 0, 0, ms));
            da.From = 0;
            da.To = 0.9;

            Storyboard.SetTargetProperty(da, new PropertyPath("Opacity"));
            sb.Children.Add(da);
            sb.Begin();
        }

        private void Btn_MouseEnter(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            // Dispatches on the button's Name, which must match its name in the XAML. Any other
            // name leaves all images unchanged. The highlighted sources are taken from the
            // control's other image elements.
            switch (btn.Name)
            {
                case "InfoBtn": this.InfoImage.Source = this.patrol_details_cImg.Source;
                    break;
                case "TraceBtn": this.TraceImage.Source = this.patrol_gps_cImg.Source;
                    break;
                case "CallBtn": this.CallImage.Source = this.patrol_phone_cImg.Source;
                    break;
                case "EventBtn": this.EventImage.Source = this.patrol_event_cImg.Source;
                    break;
            }
        }

        private void Btn_MouseLeave(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Name)
            {
                // Restores each button's normal image, undoing Btn_MouseEnter.
                case "InfoBtn": this.InfoImage.Source = this.patrol_detailsImg.Source;
                    break;
                case "TraceBtn": this.TraceImage.Source = this.patrol_gpsImg.Source;
                    break;
                case "CallBtn":  this.CallImage.Source = this.patrol_phoneImg.Source;
                    break;
                case "EventBtn": this.EventImage.Source = this.patrol_eventImg.Source;
                    break;
            }
        }
        /** end 动画 */

        /// <summary>
        /// 对每个按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Name)
            {
                case "InfoBtn":
                    {
                        // Passes this marker, the map and the ViewManager into the detail view and
                        // opens it modally at 500 by 380.
                        viewManager.OpenModalPopupBox1(new PatrolManDetail(thisMan,
                            null, this, drawMap, viewManager), this.thisMan.PTMen_Name + " 的详细信息",
                            true, PopupBoxEffect.ScanVertical, 500, 380);
                    }
                    break;
                case "TraceBtn":
                    {
                        //轨迹  直接画轨迹
                        DateTime startTime = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " 00:00:00");
                        DateTime endTime = Convert.ToDateTime(DateTime.Now.ToShortDateString() + " 23:59:59");

                        // The static guid and ServiceUrl are assigned before the controller is
                        // constructed and TraceShow is called.
                        PatrolTraceController.guid = Guid.NewGuid().ToString();//生成唯一字符串
                        PatrolTraceController.ServiceUrl = ServiceUrl;
                        SessionManage.Session.PatrolTraceCleared = SessionManage.TraceForm.Single;
                        PatrolTraceController patrolTraceController = new PatrolTraceController(startTime, endTime, thisMan.PTMen_ID, drawMap);
                        // The static Instance is replaced by the newest controller, so only the
                        // latest trace request is referenced there.
                        PatrolTraceController.Instance = patrolTraceController;
                        patrolTraceController.TraceShow();
                    }
                    break;
                case "CallBtn":
                    // Opens the message popup for this person modally at 480 by 440.
                    viewManager.OpenModalPopupBox1(new SendPatrolMessage(
                        thisMan, null, this), "给 " + thisMan.PTMen_Name + " 发送短信息",
                        true, PopupBoxEffect.ScanVertical, 480, 440);
                    break;
                case "EventBtn":
                    // Opens this person's reported events as a read-only, non-admin list filtered
                    // by their ID. It uses OpenModalPopupBox with no explicit size, unlike the
                    // other buttons.
                    viewManager.OpenModalPopupBox(new EventManager(new EventMan()
                    {
                        UserID = thisMan.PTMen_ID,
                        IsAdmin = false,                  //用户身份
                        IsReadonly = true
                    }), thisMan.PTMen_Name + "上报的事件", false, PopupBoxEffect.ScanVertical);
                    break;
            }
        }
    }
}
