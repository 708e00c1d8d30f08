/*
 * Lets the signed-in user change their password in a popup. The constructor points a member
 * service client at the session's patrol server and hooks the completion handler once. The OK
 * handler checks the new-password fields before sending the user ID with the old and new
 * passwords, and the reply decides what is shown. Tag must hold the hosting popup, which both
 * success and cancel close.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MapGISClientControl.MemberRuntime;
using System.ServiceModel;

namespace K9PatrolManage 
{
    public partial class PasswordManager : UserControl
    {
        private MemberServiceClient sc = null;
        public PasswordManager()
        {
            InitializeComponent();
            // Both limits set to Int32.MaxValue let replies of any size through the binding.
            sc = new MemberServiceClient(new BasicHttpBinding() { MaxBufferSize = Int32.MaxValue, MaxReceivedMessageSize = Int32.MaxValue }, new EndpointAddress(SessionManage.Session.PatrolServerURL + "/MemberService.svc"));
            sc.ChangeUserPasswordCompleted += new EventHandler<ChangeUserPasswordCompletedEventArgs>(sc_ChangeUserPasswordCompleted);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(pwdNewPassword.Password))
                C1.Silverlight.C1MessageBox.Show("新密码不能为空！");
            else if (pwdNewPassword.Password != pwdConfirmPassword.Password)
                C1.Silverlight.C1MessageBox.Show("新密码与确认密码输入不一致，请检查！");
            else
                sc.ChangeUserPasswordAsync(SessionManage.Session.UserInfo.UserID,pwdOldPassword.Password,pwdNewPassword.Password);
        }

        void sc_ChangeUserPasswordCompleted(object sender, ChangeUserPasswordCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                C1.Silverlight.C1MessageBox.Show(e.Error.Message);
                return;
            }
            // An empty Result means success; any other text is shown as the reason.
            if (string.IsNullOrEmpty(e.Result))
            {
                C1.Silverlight.C1MessageBox.Show("密码修改成功！");
                (this.Tag as GDev.PopupBox.BoxPage).Close();
            }
            else
                C1.Silverlight.C1MessageBox.Show(e.Result);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            (this.Tag as GDev.PopupBox.BoxPage).Close();
        }
    }
}
