/*
 * Form that adds a new phone record or edits an existing one through the patrol WCF service. The
 * constructor chosen sets the mode: the one-argument constructor wires the submit button to add.
 * The constructor that takes a Model.PhoneMod fills the text boxes from it and wires the same
 * button to edit. Either click sends a request only when the trimmed number is non-empty, and it
 * copies the trimmed boxes into the service's PhoneMod. On a Success reply the completion handler
 * closes the BoxPage held in Tag and calls BindData on the owning PhoneManage, so the host must
 * set Tag before the user submits.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;
using SessionManage;
using GDev.PopupBox;
using C1.Silverlight;
namespace K9PatrolManage
{
    public partial class PhoneAddandEdit : UserControl
    {
        string ServiceUrl = string.Empty;
        PhoneManage phoneManage = null;
        /// <summary>
        /// This is null in add mode. In edit mode it supplies the Phone_Id sent back, since no text
        /// box holds the key.
        /// </summary>
        K9PatrolManage.Model.PhoneMod phone = null;
        public PhoneAddandEdit(PhoneManage phoneManage)
        {
            InitializeComponent();
            ServiceUrl = Session.PatrolServerURL + "/PatrolService.svc";
            this.phoneManage = phoneManage;
            btnSubInfo.Click += new RoutedEventHandler(btnSubInfo_Click);
        }

        public PhoneAddandEdit(PhoneManage phoneManage, K9PatrolManage.Model.PhoneMod phone)
        {
            InitializeComponent();
            ServiceUrl = Session.PatrolServerURL + "/PatrolService.svc";
            this.phoneManage = phoneManage;
            this.phone = phone;
            this.txtPhoneNumber.Text = phone.Phone_Number;
            this.txtPhoneFacatory.Text = phone.Phone_Factory;
            this.txtPhoneModel.Text = phone.Phone_Model;
            this.txtPhoneRemark.Text = phone.Phone_Remark;
            // Each instance attaches only one handler, so its button either edits or adds, never
            // both.
            btnSubInfo.Click += new RoutedEventHandler(btnEditInfo_Click);
        }

        private void btnEditInfo_Click(object sender, RoutedEventArgs e)
        {
            // A blank or whitespace-only number sends nothing and shows no message. The other
            // fields may be empty.
            if (!string.IsNullOrEmpty(txtPhoneNumber.Text.Trim()))
            {
                string strPhoneNumber = txtPhoneNumber.Text.Trim();
                string strPhoneFactory = txtPhoneFacatory.Text.Trim();
                string strPhoneModel = txtPhoneModel.Text.Trim();
                string strPhoneRemark = txtPhoneRemark.Text.Trim();
                // This PhoneMod resolves to the service type from PatrolServices, whose fields are
                // set directly, not to Model.PhoneMod.
                PhoneMod phone = new PhoneMod();
                phone.strPhone_Number = strPhoneNumber;
                phone.strPhone_Factory = strPhoneFactory;
                phone.strPhone_Model = strPhoneModel;
                phone.strPhone_Remark = strPhoneRemark;
                // The id is copied from the record passed to the constructor, because none of the
                // boxes carries it.
                phone.nPhone_Id = this.phone.Phone_Id;

                PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>
                       .CreateServiceClient(new Uri(ServiceUrl));
                patrolService.EditPhoneCompleted += new EventHandler<EditPhoneCompletedEventArgs>(patrolService_EditPhoneCompleted);
                patrolService.EditPhoneAsync(phone);
            }
        }

        private void patrolService_EditPhoneCompleted(object sender, EditPhoneCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success)
                {
                    C1MessageBox.Show("编辑成功！");
                    // Tag must hold the hosting BoxPage. Otherwise Close throws, and the catch
                    // shows the failure message right after the success message.
                    BoxPage phoneAddandEditPage = this.Tag as BoxPage;
                    phoneAddandEditPage.Close();
                    // The box is closed first, and then PhoneManage reloads its data so its list
                    // reflects the change.
                    phoneManage.BindData();
                }
                else
                {
                    C1MessageBox.Show("编辑失败！");
                }
            }
            catch
            {
                C1MessageBox.Show("编辑失败！");
            }
        }

        private void btnSubInfo_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPhoneNumber.Text.Trim()))
            {
                string strPhoneNumber = txtPhoneNumber.Text.Trim();
                string strPhoneFactory = txtPhoneFacatory.Text.Trim();
                string strPhoneModel = txtPhoneModel.Text.Trim();
                string strPhoneRemark = txtPhoneRemark.Text.Trim();

                // No id is set here; the add path sends only the four text values.
                PhoneMod phone = new PhoneMod();
                phone.strPhone_Number = strPhoneNumber;
                phone.strPhone_Factory = strPhoneFactory;
                phone.strPhone_Model = strPhoneModel;
                phone.strPhone_Remark = strPhoneRemark;

                try
                {
                    // An exception while building the client or starting the call is caught here
                    // and shows no message.
                    PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>
                           .CreateServiceClient(new Uri(ServiceUrl));
                    patrolService.AddPhoneCompleted += new EventHandler<AddPhoneCompletedEventArgs>(patrolService_AddPhoneCompleted);
                    patrolService.AddPhoneAsync(phone);
                }
                catch
                {
                }
            }
        }

        private void patrolService_AddPhoneCompleted(object sender, AddPhoneCompletedEventArgs e)
        {
            try
            {
                // A failed or cancelled call makes Result throw, and the catch reports failure,
                // as the edit path does.
                if (e.Result == ErrorMsg.Success)
                {
                    C1MessageBox.Show("添加成功！");
                    BoxPage phoneAddandEditPage = this.Tag as BoxPage;
                    phoneAddandEditPage.Close();
                    phoneManage.BindData();
                }
                else
                {
                    C1MessageBox.Show("添加失败");
                }
            }
            catch
            {
                C1MessageBox.Show("添加失败");
            }
        }
    }
}
