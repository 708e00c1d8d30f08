/*
 * Shows one patrol man's name, department, phone and photo, and starts either a static trace
 * display or an animated trace replay for a chosen date range. The photo is requested from the
 * patrol service while the control is being built, and the completion handler fills in the image.
 * Both trace buttons fill static fields on PatrolTraceController, then create and register a new
 * instance. They then close this popup and the popup that opened it. When this popup unloads, the
 * opener's popup is shown again with a fade-in.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using GDev.PopupBox;
using K9PatrolManage.Model;
using MapGISClientControl;
using Zondy.MapGIS.CIVClient;
using SessionManage;

namespace K9PatrolManage
{

    /// <summary>
    /// 某巡检员详细页面
    /// </summary>
    public partial class PatrolManDetail : UserControl
    {
        private PatrolMenMod man;
        /// <summary>
        /// Popup of the page that opened this one; that page may hide it while this view is open,
        /// and it is shown or closed again from here.
        /// </summary>
        private BoxPage boxPage;
        /// <summary>
        /// Popup hosting this control, read from Tag each time it is needed.
        /// </summary>
        private BoxPage thisBoxPage;
        private string ServiceUrl = string.Empty;
        private MapGISClientControl.ViewManager viewManager;
        private System.Windows.Controls.UserControl OpenedBy;
        private Zondy.MapGIS.CIVClient.Map drawMap;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="man">巡检员对象</param>
        /// <param name="boxPage">PopupBox实例</param>
        /// <param name="OpenedBy">被执行之前的对象UserContorl类</param>
        public PatrolManDetail(PatrolMenMod man, BoxPage boxPage, System.Windows.Controls.UserControl OpenedBy, Zondy.MapGIS.CIVClient.Map drawMap, MapGISClientControl.ViewManager viewManager)
        {
            InitializeComponent();
            this.man = man;
            this.boxPage = boxPage;
            this.OpenedBy = OpenedBy;
            this.drawMap = drawMap;
            this.viewManager = viewManager;
            btnShowTrace.Click += new RoutedEventHandler(btnShowTrace_Click);
            btnPerformTrace.Click += new RoutedEventHandler(btnPerformTrace_Click);
            // Runs after man is assigned, since InitData reads it.
            InitData();
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData()
        {
            txtPTManName.Text = man.PTMen_Name;
            txtPTManDept.Text = man.PTMen_Dept;
            txtPTManPhone.Text = man.PTMen_PhoneNum;
            //加载图片
            ServiceUrl = Session.PatrolServerURL + "/PatrolService.svc"; //巡检服务URL            
            // A new client is created for each call, and the completion handler is attached before
            // the request is sent.
            PatrolServices.PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServices.PatrolServiceClient, PatrolServices.IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));
            patrolService.DownloadPatrolManPhotoCompleted += new EventHandler<PatrolServices.DownloadPatrolManPhotoCompletedEventArgs>(patrolService_DownloadPatrolManPhotoCompleted);
            // The service takes the login name, under which the photo was uploaded.
            patrolService.DownloadPatrolManPhotoAsync(man.StrPTMen_Logname);
        }
        /// <summary>
        /// The photo is loaded only on a Success result, and any other result shrinks the image to
        /// zero size. Exceptions are swallowed, so the image is left as it was.
        /// </summary>
        void patrolService_DownloadPatrolManPhotoCompleted(object sender, PatrolServices.DownloadPatrolManPhotoCompletedEventArgs e)
        {
            try
            {
                if (e.Result == PatrolServices.ErrorMsg.Success)
                {
                    string photoPath = e.path;
                    // The extension is the text after the last dot, compared case-sensitively, so
                    // only lowercase "bmp" takes the first branch. A path with no dot yields the
                    // whole path and falls to the default.
                    string type = photoPath.Substring(photoPath.LastIndexOf(".") + 1);
                    switch (type)
                    {
                        case "bmp":
                            Uri bmpUri = new Uri(Session.PatrolServerURL.Split('/')[0] + "/" + Session.PatrolServerURL.Split('/')[1] + "/" + Session.PatrolServerURL.Split('/')[2] + "/" + Session.PatrolServerURL.Split('/')[3] + "/" + photoPath);
                            // BMP is decoded through C1Bitmap because Silverlight's BitmapImage
                            // handles only JPEG and PNG.
                            C1.Silverlight.Imaging.C1Bitmap image = new C1.Silverlight.Imaging.C1Bitmap(bmpUri);
                            photo.Source = image.ImageSource;
                            // Clicking the photo opens the full image in a new browser window.
                            photo.MouseLeftButtonUp += (object s, MouseButtonEventArgs ev) =>
                            {
                                System.Windows.Browser.HtmlPage.Window.Navigate(bmpUri, "_blank");
                            };
                            break;
                        default:
                            photo.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(Session.PatrolServerURL.Split('/')[0] + "/" + Session.PatrolServerURL.Split('/')[1] + "/" + Session.PatrolServerURL.Split('/')[2] + "/" + Session.PatrolServerURL.Split('/')[3] + "/" + photoPath));
                            photo.Stretch = System.Windows.Media.Stretch.UniformToFill;
                            photo.MouseLeftButtonUp += (object s, MouseButtonEventArgs ev) =>
                            {
                                // Reads the address back from the image source, which is the
                                // BitmapImage set just above.
                                System.Windows.Browser.HtmlPage.Window.Navigate((photo.Source as System.Windows.Media.Imaging.BitmapImage).UriSource, "_blank");
                            };
                            break;
                    }
                }
                else
                {
                    // Hides the image when no photo is available.
                    photo.Width = 0;
                    photo.Height = 0;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 轨迹展示
        /// </summary>
        private void btnShowTrace_Click(object sender, RoutedEventArgs e)
        {
            DateTime StartTime = default(DateTime), EndTime = default(DateTime);
            // Both trace actions take their range from GetStartEndTimeSpan.
            GetStartEndTimeSpan(out  StartTime, out EndTime);
            // A new guid and the service URL go into static fields before the controller is
            // constructed, and the new instance replaces the static Instance.
            PatrolTraceController.guid = System.Guid.NewGuid().ToString();
            PatrolTraceController.ServiceUrl = this.ServiceUrl;
            // Records in the session which trace form is active.
            Session.PatrolTraceCleared = TraceForm.ShowTrace;
            PatrolTraceController patrolTraceController = new PatrolTraceController(StartTime, EndTime, this.man.PTMen_ID, drawMap);
            PatrolTraceController.Instance = patrolTraceController;
            patrolTraceController.TraceShow();
            CloseBox();
        }
        /// <summary>
        /// 轨迹回放
        /// </summary>
        private void btnPerformTrace_Click(object sender, RoutedEventArgs e)
        {
            Session.AnimatedPatrolCleared = false;
            DateTime StartTime = default(DateTime), EndTime = default(DateTime);
            GetStartEndTimeSpan(out  StartTime, out EndTime);
            PatrolTraceController.guid = System.Guid.NewGuid().ToString();
            PatrolTraceController.ServiceUrl = this.ServiceUrl;
            PatrolTraceController.viewManager = this.viewManager;
            PatrolTraceController.manInfo = this.man;
            // The speed factor is parsed straight into a static field. On bad input only a message
            // is shown and no trace starts, but the guid, URL, view manager and man set above stay
            // in place.
            if (!Double.TryParse(AnimationRadio.Text.Trim(), out PatrolTraceController.AnimationRadio)) C1.Silverlight.C1MessageBox.Show("请输入正确数字以控制巡检员运动速度！");
            else
            {
                // Replay marks the session with the performance form instead of ShowTrace.
                Session.PatrolTraceCleared = TraceForm.TracePerformance;
                PatrolTraceController patrolTraceController = new PatrolTraceController(StartTime, EndTime, this.man.PTMen_ID, drawMap);
                PatrolTraceController.Instance = patrolTraceController;
                patrolTraceController.TraceShow();
                CloseBox();
            }
        }

        //获取当前时间段
        private void GetStartEndTimeSpan(out DateTime StartTime, out DateTime EndTime)
        {
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
            // start takes the earlier of the two pickers and end takes the later one plus a day,
            // so the last chosen day is included whole. For example, picks of the 3rd and the 1st
            // give a start on the 1st and an end on the 4th, and equal picks give a one-day range.
            DateTime start = Convert.ToDateTime(pickStart.DateTime) >= Convert.ToDateTime(pickFinish.DateTime) ? Convert.ToDateTime(pickFinish.DateTime) : Convert.ToDateTime(pickStart.DateTime);
            DateTime end = Convert.ToDateTime(pickStart.DateTime) < Convert.ToDateTime(pickFinish.DateTime) ? Convert.ToDateTime(pickFinish.DateTime).AddDays(1) : Convert.ToDateTime(pickStart.DateTime).AddDays(1);
            StartTime = start;
            EndTime = end;
        }

        /// <summary>
        /// 关闭PopupBox实例
        /// </summary>
        private void CloseBox()
        {
            // Both popups are closed only when this control's Tag holds its BoxPage, but the
            // opener is made visible in either case.
            thisBoxPage = Tag as BoxPage;
            if (thisBoxPage != null)
            {
                thisBoxPage.Close();
                if (boxPage != null) boxPage.Close();
            }
            if (OpenedBy != null) OpenedBy.Visibility = Visibility.Visible;
        }

        //控件加载完成
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The unload hook is attached only when there is an opener popup, since the handler
            // uses boxPage.
            if (boxPage != null)
            {
                thisBoxPage = Tag as BoxPage;
                thisBoxPage.Unloaded += new RoutedEventHandler(thisBoxPage_Unloaded);
            }
        }
        //当卸载当前的动画时执行的后续动画
        void thisBoxPage_Unloaded(object sender, RoutedEventArgs e)
        {
            // Restores the opener popup, which the list page collapsed before opening this view,
            // and fades its opacity from 0 to 0.9 over 500 ms.
            if (OpenedBy != null) OpenedBy.Visibility = Visibility.Visible;
            thisBoxPage.Close();
            boxPage.Visibility = Visibility.Visible;
            Storyboard s = new Storyboard();
            // The child animation inherits the storyboard's target, so only the property path is
            // set on the animation.
            Storyboard.SetTarget(s, boxPage);
            DoubleAnimation da = new DoubleAnimation();
            da.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 500));
            da.From = 0;
            da.To = 0.9;
            Storyboard.SetTargetProperty(da, new PropertyPath("Opacity"));
            s.Children.Add(da);
            s.Begin();
        }
    }
}
