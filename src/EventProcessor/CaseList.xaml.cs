/*
 * Shows a list of events as hyperlink buttons, one per EventLink, built once the control has
 * loaded. Clicking a button opens a modal ShowDetail popup for that event. The two constructors
 * differ only in whether a patrol piece or a patrol line is given; whichever model field is set
 * decides the ShowDetail overload used on click. areaType and tableName are passed through to
 * ShowDetail unchanged.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;

namespace K9PatrolManage.EventProcessor
{
    public partial class CaseList : UserControl
    {
        private List<EventLink> eventLinks = null;
        private PatrolPieceModel pieceModel = null;//所属巡逻片区
        private PatrolLinePieceModel lineModel = null;//所属巡逻线
        private string areaType = null;
        private string tableName = null;
        /// <summary>
        /// Leaves lineModel null, so clicks take the pieceModel branch.
        /// </summary>
        public CaseList(List<EventLink> eventLinks, PatrolPieceModel model, string areaType, string tableName)
        {
            InitializeComponent();
            this.eventLinks = eventLinks;
            this.pieceModel = model;
            this.areaType = areaType;
            this.tableName = tableName;
            this.Loaded += new RoutedEventHandler(CaseList_Loaded);
        }
        /// <summary>
        /// Leaves pieceModel null, so clicks fall to the else branch and use lineModel.
        /// </summary>
        public CaseList(List<EventLink> eventLinks, PatrolLinePieceModel model, string areaType, string tableName)
        {
            InitializeComponent();
            this.eventLinks = eventLinks;
            this.lineModel = model;
            this.areaType = areaType;
            this.tableName = tableName;
            this.Loaded += new RoutedEventHandler(CaseList_Loaded);
        }

        /// <summary>
        /// Each button keeps its EventLink in Tag, which is how hybtEvent_Click knows which event
        /// was clicked.
        /// </summary>
        void CaseList_Loaded(object sender, RoutedEventArgs e)
        {
            eventLinks.ForEach((caseone) =>
            {
                HyperlinkButton hybt = GetPackagedHybt();
                hybt.Content = "事件:" + caseone.CaseNo;
                hybt.Tag = caseone;
                hybt.Click += new RoutedEventHandler(hybtEvent_Click);
                stpCaseList.Children.Add(hybt);
            });
        }

        void hybtEvent_Click(object sender, RoutedEventArgs e)
        {
            HyperlinkButton hybt = sender as HyperlinkButton;
            var caseone = hybt.Tag as EventLink;
            // pieceModel is set only by the first constructor; otherwise lineModel from the second
            // one is used.
            if (pieceModel != null)
            {
                ShowDetail detail = new ShowDetail(caseone, true, pieceModel, areaType, tableName);
                // Both branches open the same titled popup at 600 by 550; only the model passed to
                // ShowDetail differs.
                BaseToolBar.BaseViewManager.OpenModalPopupBox1(detail, "事件详情", true, PopupBoxEffect.FlyInCenter, 600, 550);
            }
            else
            {
                ShowDetail detail = new ShowDetail(caseone, true, lineModel, areaType, tableName);
                BaseToolBar.BaseViewManager.OpenModalPopupBox1(detail, "事件详情", true, PopupBoxEffect.FlyInCenter, 600, 550);
            }
        }
        /// <summary>
        /// 获取超链接按钮
        /// </summary>
        private HyperlinkButton GetPackagedHybt()
        {
            HyperlinkButton hyb = new HyperlinkButton();
            // The style is looked up by key in the application resources; if the key is missing,
            // the as cast leaves Style null.
            hyb.Style = Application.Current.Resources["NormalHyperlinkButtonStyle"] as Style;
            hyb.Margin = new Thickness(3, 10, 3, 10);
            hyb.Cursor = Cursors.Hand;
            hyb.FontSize = 14;
            hyb.Foreground = new SolidColorBrush(Colors.Yellow);
            return hyb;
        }
    }
}
