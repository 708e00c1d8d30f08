/*
 * Shows one patrol abnormity in a popup and lets the user submit a reason that cancels it through
 * the patrol WCF service. The constructor copies the record into the text fields and hides the
 * cancel button. Submitting sends the record ID with the trimmed reason, and on success the
 * handler closes the popup held in Tag and makes the owning list reload.
 */
using System.Windows;
using System.Windows.Controls;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;
using C1.Silverlight;
using C1.Silverlight.DataGrid;

namespace K9PatrolManage
{
  public partial class AbnormityDetail : UserControl
  {
      /// <summary>
      /// Row being shown; only its ID goes back to the service when submitting.
      /// </summary>
      private PatrolAbnormity abnormity;
      private bool isReadOnly;
      /// <summary>
      /// List that opened this popup, reloaded after a successful cancellation.
      /// </summary>
      private AbnormitiesManage manager;

      /// <summary>
      /// K9巡检异常详情构造函数
      /// </summary>
      /// <param name="abnormity">巡检异常</param>
      /// <param name="isReadOnly">是否是只读</param>
      public AbnormityDetail(PatrolAbnormity abnormity, bool isReadOnly, AbnormitiesManage manager)
      {
          InitializeComponent();
          this.abnormity = abnormity;
          this.isReadOnly = isReadOnly;
          this.manager = manager;
          tbkPatrolManName.Text = abnormity.PatrolManName;
          tbkPatrolDept.Text = abnormity.PatrolDept;
          // Start and end times use default DateTime formatting for the current culture.
          tbkErrStart.Text = abnormity.ErrStartTime.ToString();
          tbkErrEnd.Text = abnormity.ErrEndTime.ToString();
          tbkErrDetail.Text = abnormity.ErrDetail;
          tbxErrReason.Text = abnormity.ErrReason;
          btnCancel.Click += new RoutedEventHandler(btnCancel_Click);
          btnSubmit.Click += new RoutedEventHandler(btnSubmit_Click);
          btnCancel.Visibility = Visibility.Collapsed;
      }

      /// <summary>
      /// 取消异常
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnSubmit_Click(object sender, RoutedEventArgs e)
      {
          // Only ID and reason are filled on the service-side object; its other fields keep their
          // defaults.
          PatrolServices.PatrolAbnormity serverAbnormity = new PatrolServices.PatrolAbnormity();
          serverAbnormity.ID = this.abnormity.ID;
          serverAbnormity.ErrReason = this.tbxErrReason.Text.Trim();
          PatrolServiceClient patrolServiceClient = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new System.Uri(SessionManage.Session.PatrolServerURL + "/PatrolService.svc"));
          patrolServiceClient.ManageAbnormityAsync(serverAbnormity);
          patrolServiceClient.ManageAbnormityCompleted += new System.EventHandler<ManageAbnormityCompletedEventArgs>(patrolService_ManageAbnormityCompleted);
      }

      /// <summary>
      /// 取消异常完成
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      void patrolService_ManageAbnormityCompleted(object sender, ManageAbnormityCompletedEventArgs e)
      {
          try
          {
              // Reading e.Result rethrows a failed call's error, so service faults end in the
              // generic service message below.
              if (e.Result == ErrorMsg.Success)
              {
                  C1.Silverlight.C1MessageBox.Show("异常取消成功！");
                  (this.Tag as GDev.PopupBox.BoxPage).Close();
                  // Reloads type index 0 up to the current moment, not whatever filter the list
                  // showed before.
                  manager.BindData("0", System.DateTime.Now);
              }
              else
                  C1.Silverlight.C1MessageBox.Show("异常取消失败！");
          }
          catch
          {
              C1.Silverlight.C1MessageBox.Show("服务发生异常，请检查服务配置！");
          }
      }

      /// <summary>
      /// 取消
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnCancel_Click(object sender, RoutedEventArgs e)
      {
          (this.Tag as GDev.PopupBox.BoxPage).Close();
      }
  }
}
