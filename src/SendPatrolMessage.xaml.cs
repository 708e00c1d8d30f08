/*
 * Composes a text message to one patrol worker and sends it through the patrol service. Once the
 * reply arrives it closes its own box and the box passed in, then shows the control that opened it
 * again. The recipient's name is displayed read-only, and the message carries only the recipient
 * ID and the trimmed text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using K9PatrolManage.Model;
using GDev.PopupBox;
using MapGISClientControl;
using K9PatrolManage.PatrolServices;
using PatrolMenMod = K9PatrolManage.Model.PatrolMenMod;
using C1.Silverlight;

namespace K9PatrolManage
{
    /// <summary>
    /// 发送信息窗体
    /// </summary>
    public partial class SendPatrolMessage : UserControl
    {
        /// <summary>
        /// The recipient; its name fills the read-only box and its ID addresses the message.
        /// </summary>
        PatrolMenMod man;
        /// <summary>
        /// Made visible again after the send completes, whatever the outcome.
        /// </summary>
        UserControl OpenedBy;
        /// <summary>
        /// Closed together with this control's own box after sending.
        /// </summary>
        BoxPage boxPage;
        BoxPage thisBoxPage;

        /// <summary>
        /// Built once in the constructor from the session's server URL.
        /// </summary>
        string ServiceUrl = string.Empty;

        public SendPatrolMessage(PatrolMenMod man, BoxPage boxPage, UserControl OpenedBy)
        {
            InitializeComponent();
            this.man = man;
            this.boxPage = boxPage;
            this.OpenedBy = OpenedBy;
            txtBoxPTName.Text = man.PTMen_Name;
            txtBoxPTName.IsEnabled = false;
            btnSend.Click += new RoutedEventHandler(btnSend_Click);
            ServiceUrl = SessionManage.Session.PatrolServerURL + "/PatrolService.svc";
        }

        void btnSend_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int manID = man.PTMen_ID;
                string content = txtBoxPTMsg.Text.Trim();
                // Whitespace-only text is rejected here and nothing is sent.
                if (string.IsNullOrEmpty(content))
                {
                    C1MessageBox.Show("请输入信息！");
                    return;
                }
                PatrolMessage patrolMessage = new PatrolMessage();
                patrolMessage.NUserId = manID;
                patrolMessage.StrDetail = content;
                PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));
                patrolService.SendPatrolMessageAsync(patrolMessage);
                patrolService.SendPatrolMessageCompleted += new EventHandler<SendPatrolMessageCompletedEventArgs>(patrolService_SendPatrolMessageCompleted);

            }
            catch
            { 
 
            }

        }

        void patrolService_SendPatrolMessageCompleted(object sender, SendPatrolMessageCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success)
                {
                    C1MessageBox.Show("发送成功！");
                }
                else
                {
                    C1MessageBox.Show("发送失败！");
                }
            }
            catch
            {
                C1MessageBox.Show("发送失败！");
            }
            // Closing runs after both success and failure; the passed-in box is closed only if
            // this control's own BoxPage was found in Tag.
            thisBoxPage = this.Tag as BoxPage;
            if (thisBoxPage != null)
            {
                thisBoxPage.Close();
                if (boxPage != null) boxPage.Close();
            }
            if (OpenedBy != null) OpenedBy.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
