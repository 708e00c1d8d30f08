/*
 * Shows one patrol event's detail in a popup and lets the user save edited detail and road text.
 * Each constructor stores its inputs, wires both completion handlers on the event service client
 * and requests the detail by case number. When an EventLink is supplied, Loaded also fetches the
 * link words for tableName and then fills the link-info box, either from a point-plan lookup or
 * from the link's GUID. A successful update raises UpdateSuccessed and closes the hosting BoxPage
 * kept in Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using C1.Silverlight;
using MapGISClientControl;
using PanelManage;
using SessionManage;

namespace K9PatrolManage
{
    public partial class ShowDetail : UserControl
    {
        /// <summary>
        /// Set only by the first two constructors; when null, Loaded stops after the button check,
        /// and the modify button sends caseNo instead of this link's case number.
        /// </summary>
        PatrolServices.EventLink eventLink;
        /// <summary>
        /// Its nID is sent with the point-plan link-info request in the point-range branch.
        /// </summary>
        PatrolPieceModel pieceModel;
        PatrolLinePieceModel lineModel;

       


        /// <summary>
        /// Raised with null sender and args just before the success message, so the host can
        /// refresh its list.
        /// </summary>
        public event EventHandler UpdateSuccessed;
        /// <summary>
        /// One client serves both the initial detail fetch and the later update, so both completion
        /// handlers are attached once in each constructor.
        /// </summary>
        EventService.EventServiceClient esc = null;
        /// <summary>
        /// Replaced by the link-word result; it is not displayed here.
        /// </summary>
        List<PatrolServices.EventLinkWord> linkWords = new List<PatrolServices.EventLinkWord>();
        string areaType;
        string tableName;
        bool isReadonly=false;
        /// <summary>
        /// Set only by the case-number constructor and used as the update key when eventLink is
        /// null.
        /// </summary>
        string caseNo = "";
        /// <summary>
        /// 显示事件内容(巡线或巡区)
        /// </summary>
        /// <param name="eventLink"></param>
        /// <param name="isReadonly"></param>
        public ShowDetail(PatrolServices.EventLink eventLink, bool isReadonly, PatrolPieceModel model,string areaType,string tableName)
        {
            this.eventLink = eventLink;
            this.isReadonly = isReadonly;
            this.pieceModel = model;
            this.areaType = areaType;
            this.tableName = tableName;

            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ShowDetail_Loaded);
            // Service address is the session's patrol server URL plus "/EventService.svc".
            esc = WcfServiceClientFactory<EventService.EventServiceClient, EventService.IEventService>
              .CreateServiceClient(new Uri(Session.PatrolServerURL + "/EventService.svc"));
            esc.GetDetailByCaseNoCompleted += new EventHandler<EventService.GetDetailByCaseNoCompletedEventArgs>(esc_GetDetailByCaseNoCompleted);
            esc.UpdateEventDetailOrRoadCompleted += new EventHandler<EventService.UpdateEventDetailOrRoadCompletedEventArgs>(esc_UpdateEventDetailOrRoadCompleted);
            // A null eventLink requests the detail with an empty case number; a null result leaves
            // the fields at their XAML defaults.
            esc.GetDetailByCaseNoAsync(eventLink==null?"":eventLink.CaseNo);
        }

        /// <summary>
        /// 显示事件内容(巡线或巡区)
        /// </summary>
        /// <param name="eventLink"></param>
        /// <param name="isReadonly"></param>
        public ShowDetail(PatrolServices.EventLink eventLink, bool isReadonly, PatrolLinePieceModel model, string areaType, string tableName)
        {
            this.eventLink = eventLink;
            this.isReadonly = isReadonly;
            // Only the line model is stored here, so pieceModel stays null for this constructor.
            this.lineModel = model;
            this.areaType = areaType;
            this.tableName = tableName;

            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ShowDetail_Loaded);
            esc = WcfServiceClientFactory<EventService.EventServiceClient, EventService.IEventService>
              .CreateServiceClient(new Uri(Session.PatrolServerURL + "/EventService.svc"));
            esc.GetDetailByCaseNoCompleted += new EventHandler<EventService.GetDetailByCaseNoCompletedEventArgs>(esc_GetDetailByCaseNoCompleted);
            esc.UpdateEventDetailOrRoadCompleted += new EventHandler<EventService.UpdateEventDetailOrRoadCompletedEventArgs>(esc_UpdateEventDetailOrRoadCompleted);
            esc.GetDetailByCaseNoAsync(eventLink == null ? "" : eventLink.CaseNo);
        }

        /// <summary>
        /// 显示事件详情
        /// </summary>
        /// <param name="caseNo"></param>
        /// <param name="isReadonly"></param>
        public ShowDetail(string caseNo, bool isReadonly)
        {
            this.caseNo = caseNo;
            this.isReadonly = isReadonly;
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ShowDetail_Loaded);
            // Unlike the other constructors, this one takes its client from BaseEventManager
            // rather than building it from the session URL.
            esc = BaseEventManager.NewEventServiceClient;
            esc.GetDetailByCaseNoCompleted += new EventHandler<EventService.GetDetailByCaseNoCompletedEventArgs>(esc_GetDetailByCaseNoCompleted);
            esc.UpdateEventDetailOrRoadCompleted += new EventHandler<EventService.UpdateEventDetailOrRoadCompletedEventArgs>(esc_UpdateEventDetailOrRoadCompleted);
            esc.GetDetailByCaseNoAsync(caseNo);
        }

        void ShowDetail_Loaded(object sender, RoutedEventArgs e)
        {
            // Read-only mode hides the modify button, so no update can be sent.
            if(isReadonly)this.btnModify.Visibility=Visibility.Collapsed;
            if (eventLink == null) return;

            PatrolServices.PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServices.PatrolServiceClient, PatrolServices.IPatrolService>
            .CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));

            // Link words are requested per table; the completion handler then decides how the
            // link-info box is filled.
            patrolService.GetAllEventLinkWordsAsync(tableName);
            patrolService.GetAllEventLinkWordsCompleted += new EventHandler<PatrolServices.GetAllEventLinkWordsCompletedEventArgs>(patrolService_GetAllEventLinkWordsCompleted);

        }

        /// <summary>
        /// 获取所有事件词组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_GetAllEventLinkWordsCompleted(object sender, PatrolServices.GetAllEventLinkWordsCompletedEventArgs e)
        {
            try
            {
                if (e.Result == PatrolServices.ErrorMsg.Success)
                {
                    linkWords = e.linkWords;

                    // Only this exact area-type literal takes the point-plan lookup path; any
                    // other value shows the link's GUID.
                    if (areaType == "点范围")
                    {
                        PatrolServices.PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServices.PatrolServiceClient, PatrolServices.IPatrolService>
                     .CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
                        // Reads pieceModel.nID; any exception in this block is swallowed by the
                        // catch below, leaving the link-info box unchanged.
                        patrolService.GetPointPlanEventLinkInfosAsync(tableName, pieceModel.nID);
                        patrolService.GetPointPlanEventLinkInfosCompleted += new EventHandler<PatrolServices.GetPointPlanEventLinkInfosCompletedEventArgs>(patrolService_GetPointPlanEventLinkInfosCompleted);
                    }
                    else
                    {
                        txtEVENT_LinkInfo.Text =eventLink.GUID;
                    }
                }
            }
            catch { }
        }

        void patrolService_GetPointPlanEventLinkInfosCompleted(object sender, PatrolServices.GetPointPlanEventLinkInfosCompletedEventArgs e)
        {
            try
            {
                if (e.Result == PatrolServices.ErrorMsg.Success)
                {
                    // The service's link-info text replaces the box content only on success;
                    // failures leave it as it was.
                    txtEVENT_LinkInfo.Text = e.linkInfos;
                }
            }
            catch { }
        }
        
        /// <summary>
        /// 获取事件详细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void esc_GetDetailByCaseNoCompleted(object sender, EventService.GetDetailByCaseNoCompletedEventArgs e)
        {
            if (e.Result == null) return;

            EventService.Detail detail = e.Result;
            txtNo.Text = detail.CASENO;
            txtHAPPENTIME.Text = detail.HAPPENTIME.ToString();
            txtEVENT_ROAD.Text = detail.EVENT_ROAD;
            txtREPORT_NAME.Text = detail.REPORT_NAME;
            txtEVENT_POSITION.Text = detail.EVENT_POSITION;
            txtEVENT_DETAIL.Text = detail.EVENT_DETAIL;

            int length = System.Text.Encoding.UTF8.GetByteCount(txtCourse.Text);
            // Newlines at either end are trimmed and inner ones become "=>", so "a\nb\n" shows as
            // "a=>b" before being passed to GetFixedLengthString with 55 and "..."; the untrimmed
            // course goes in the tooltip.
            this.txtCourse.Text =Utility.GetFixedLengthString( string.IsNullOrEmpty(detail.Course)?"":detail.Course.Trim('\n').Replace("\n","=>"),55,"...");
            ToolTipService.SetToolTip(txtCourse, detail.Course);
            // With images, the picture carousel shows and rows 8 and 10 shrink to 25; without
            // them, row 12 collapses to 0 and rows 8 and 10 grow to 100.
            if (detail.Images.Count > 0)
            {
                this.cfPictures.Visibility = Visibility.Visible;
                this.cfPictures.Height = 175;
                this.gridMain.RowDefinitions[8].Height = new GridLength(25);
                this.gridMain.RowDefinitions[10].Height = new GridLength(25);

            }
            else
            {
                this.gridMain.RowDefinitions[12].Height = new GridLength(0);
                this.gridMain.RowDefinitions[8].Height = new GridLength(100);
                this.gridMain.RowDefinitions[10].Height = new GridLength(100);
            }
            foreach (string file in detail.Images)
            {
                Image img = new Image();
                img.Source = new System.Windows.Media.Imaging.BitmapImage(
                    new Uri(Session.PatrolServerURL.Split('/')[0] + "/" + Session.PatrolServerURL.Split('/')[1] + "/" +
                    Session.PatrolServerURL.Split('/')[2] + "/" + Session.PatrolServerURL.Split('/')[3] + "/" + file));

                img.MouseLeftButtonUp += delegate(object s, MouseButtonEventArgs ev)
                {
                    // Clicking a picture opens its full URL in a new browser window.
                    System.Windows.Browser.HtmlPage.Window.Navigate(((System.Windows.Media.Imaging.BitmapImage)img.Source).UriSource, "_blank");

                };
                // Each image is wrapped in its own Grid as one carousel item.
                cfPictures.Items.Add(new Grid() { Children = { img } });
            }


        }

        /// <summary>
        /// 修改案卷简要情况
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, RoutedEventArgs e)
        {
            // Sends the current text of the detail and road boxes; the case number comes from the
            // event link when present, otherwise from caseNo.
            esc.UpdateEventDetailOrRoadAsync(eventLink == null ? caseNo : eventLink.CaseNo, txtEVENT_DETAIL.Text, txtEVENT_ROAD.Text);

        }

        void esc_UpdateEventDetailOrRoadCompleted(object sender, EventService.UpdateEventDetailOrRoadCompletedEventArgs e)
        {
            if (e.Result)
            {
                // On success the host is notified first, then the message shows and the popup in
                // Tag is closed.
                this.UpdateSuccessed(null, null);
                C1MessageBox.Show("更新成功");
                (this.Tag as GDev.PopupBox.BoxPage).Close();
            }
            else
            {
                // On failure the popup stays open so the edits are kept.
                C1MessageBox.Show("更新失败");
            }
        }

        /// <summary>
        /// Closes through the BoxPage the host placed in Tag.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            (this.Tag as GDev.PopupBox.BoxPage).Close();
        }
    }
}
