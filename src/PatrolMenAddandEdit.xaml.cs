/*
 * Adds a patrol man, or edits an existing one's name and phone, inside a popup, with an optional
 * photo. The one-argument constructor wires the submit button to add; the two-argument one
 * disables login, password and department and wires it to edit. A photo is chosen into fileInfo,
 * then posted by WebClient to a Handler.ashx beside the service, keyed by login name and guid, and
 * submitting is refused while a chosen file has not been posted. After a successful add or edit, a
 * chosen photo is linked through UploadPatrolManPhotoAsync with the same guid, and each success
 * path closes the popup held in Tag and reloads the list.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

using System.Windows.Messaging;
using System.IO;
using System.Net;
using GDev.PopupBox;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;
using K9PatrolManage.Model;

namespace K9PatrolManage
{
    public partial class PatrolMenAddandEdit : UserControl
    {
        #region 巡检员添加界面构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PatrolMenAddandEdit(PatrolMenManage patrolMenManage)
        {
            InitializeComponent();
            // Every service client and the upload address are derived from this endpoint.
            ServiceUrl = SessionManage.Session.PatrolServerURL + "/PatrolService.svc";
            this.patrolMenManage = patrolMenManage;
            this.Loaded += new RoutedEventHandler(PatrolMenAdd_Loaded);
            this.btnSubInfo.Click += new RoutedEventHandler(btnSubInfo_Click);
            // Dashes are stripped, leaving 32 hex digits; the same value names the photo in the
            // HTTP upload and in UploadPatrolManPhotoAsync, so it must stay fixed between the two.
            guid = Guid.NewGuid().ToString().Replace("-", "");
        }
        /// <summary>
        /// 编辑构造函数
        /// </summary>
        /// <param name="patrolMenManage"></param>
        /// <param name="man"></param>
        public PatrolMenAddandEdit(PatrolMenManage patrolMenManage, Model.PatrolMenMod man)
        {
            InitializeComponent();
            ServiceUrl = SessionManage.Session.PatrolServerURL + "/PatrolService.svc";
            this.patrolMenManage = patrolMenManage;
            this.man = man;
            this.txtPTManName.Text = man.PTMen_Name;
            // Login name, password and department cannot change in edit mode; the login name is
            // still shown because the photo upload and link calls read it from this box.
            this.txtLoginName.IsEnabled = false;
            this.txtLoginName.Text = man.StrPTMen_Logname;
            this.txtLoginPwd.IsEnabled = false;
            this.txtLoginPwd.Text = "不可编辑";
            this.combxPTManDept.IsEnabled = false;
            this.combxPTManDept.SelectedValue = "不可编辑";
            guid = Guid.NewGuid().ToString().Replace("-", "");
            this.Loaded += new RoutedEventHandler(PatrolMenAdd_Loaded);
            // The same button runs the edit handler here instead of the add handler.
            this.btnSubInfo.Click += new RoutedEventHandler(btnEditInfo_Click);
        }
        #endregion

        #region 界面内控件响应事件
        /// <summary>
        /// 照片上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpload_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing until a file has been chosen.
            if (this.fileInfo != null)
            {
                uploadPhoto();
            }
        }
        /// <summary>
        /// 文件选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btChooseFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            try
            {
                // Restricts the dialog to jpg, jpeg and png; an ArgumentException raised here or
                // by the dialog is shown as a message.
                dialog.Filter = "图片 (jpg/jpeg、png)|*.jpg;*.jpeg;*.png";
                if (dialog.ShowDialog() == true)
                {
                    fileInfo = dialog.File;
                    if (fileInfo != null)
                    {
                        btChooseFile.Foreground = new SolidColorBrush(Colors.Red);
                        btnSubInfo.Foreground = new SolidColorBrush(Colors.Orange);
                        // A newly chosen file resets the upload flag, so submitting is blocked
                        // until this file is posted; red and orange mark that state.
                        isUploaded = false;
                    }
                }
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 编辑巡检员信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditInfo_Click(object sender, RoutedEventArgs e)
        {
            // A chosen photo must be posted first, because the link call made after a successful
            // edit refers to it by guid.
            if (this.fileInfo != null && !isUploaded)
            {
                C1.Silverlight.C1MessageBox.Show("所选文件未上传，请先上传！");
                return;
            }
            if (!string.IsNullOrEmpty(this.txtPTManName.Text.Trim()))
            {
                string strPTMen_Name = this.txtPTManName.Text.Trim();
                // Index 0 counts as no phone and sends 0; otherwise the phone ID comes from the
                // selected item's Tag, set in the phone completion handler.
                int nPTManPhoneID = this.combxPTManPhoneNum.SelectedIndex > 0 ? Convert.ToInt32((this.combxPTManPhoneNum.SelectedValue as ComboBoxItem).Tag) : 0;//电话

                PatrolServices.PatrolMenMod info = new PatrolServices.PatrolMenMod();
                info.strPTMen_Name = strPTMen_Name;
                info.nPTMen_PhoneID = nPTManPhoneID;
                // Edit sends only name, phone and the existing ID; man is set only by the edit
                // constructor, which is also the only one wiring this handler.
                info.nPTMen_ID = man.PTMen_ID;
                try
                {
                    PatrolServiceClient patrolServiceClient = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));
                    patrolServiceClient.EditPatrolMenAsync(info);
                    patrolServiceClient.EditPatrolMenCompleted += new EventHandler<EditPatrolMenCompletedEventArgs>(patrolService_EditPatrolMenCompleted);
                }
                catch { }
            }
            else
            {
                C1.Silverlight.C1MessageBox.Show("请输入巡检员姓名！");
            }
        }
        /// <summary>
        /// 编辑巡检员信息完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_EditPatrolMenCompleted(object sender, EditPatrolMenCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success)
                {
                    // With a photo chosen, success is reported by the photo link handler instead
                    // of here.
                    if (this.fileInfo != null)
                    {
                        PatrolServiceClient patrolServiceClient = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));
                        patrolServiceClient.UploadPatrolManPhotoCompleted += new EventHandler<UploadPatrolManPhotoCompletedEventArgs>(patrolService_UploadPatrolManPhotoCompleted);
                        // Links the posted file using the same login name and guid that went into
                        // the upload URL.
                        patrolServiceClient.UploadPatrolManPhotoAsync(txtLoginName.Text.Trim(), guid);
                    }
                    else
                    {
                        C1.Silverlight.C1MessageBox.Show("编辑成功！");
                        BoxPage bp = this.Tag as BoxPage;
                        bp.Close();
                        patrolMenManage.BindData();
                    }
                }
                else
                {
                    C1.Silverlight.C1MessageBox.Show("编辑失败！");
                }
            }
            catch
            {
                C1.Silverlight.C1MessageBox.Show("编辑失败！");
            }
        }
        /// <summary>
        /// 添加巡检员信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubInfo_Click(object sender, RoutedEventArgs e)
        {
            // As in edit mode, a chosen photo must be posted before adding.
            if (this.fileInfo != null && !isUploaded)
            {
                C1.Silverlight.C1MessageBox.Show("所选文件未上传，请先上传！");
                return;
            }
            if (!string.IsNullOrEmpty(this.txtPTManName.Text.Trim()))
            {
                // Index 0 counts as no selection for both the department and the phone combo box.
                if (combxPTManDept.SelectedIndex > 0)
                {
                    if (combxPTManPhoneNum.SelectedIndex > 0)
                    {
                        string strPTMen_Name = this.txtPTManName.Text.Trim();
                        // Department name comes from the item's Content and its ID from Tag, both
                        // filled by the department completion handler.
                        string strPTMen_Dept = ((combxPTManDept.SelectedValue as ComboBoxItem).Content).ToString();
                        int nPTManPhoneID = Convert.ToInt32((this.combxPTManPhoneNum.SelectedValue as ComboBoxItem).Tag);
                        string strLoginName = txtLoginName.Text.Trim();
                        string strLoginPwd = txtLoginPwd.Text.Trim();
                        int nPTMen_DeptID = Convert.ToInt32((this.combxPTManDept.SelectedValue as ComboBoxItem).Tag);//部门
                        PatrolServices.PatrolMenMod info = new PatrolServices.PatrolMenMod();
                        info.strPTMen_Name = strPTMen_Name;
                        info.strPTMen_Dept = strPTMen_Dept;
                        info.nPTMen_PhoneID = nPTManPhoneID;

                        try
                        {
                            PatrolServiceClient patrolServiceClient = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));
                            patrolServiceClient.AddPatrolMenCompleted += new EventHandler<AddPatrolMenCompletedEventArgs>(patrolService_AddPatrolMenCompleted);
                            // Login name and password are sent beside the info object, together
                            // with the department ID.
                            patrolServiceClient.AddPatrolMenAsync(info, strLoginName, strLoginPwd, nPTMen_DeptID);
                        }
                        catch { }
                    }
                    else
                    {
                        // An empty phone list gets its own prompt to enter a phone first; with
                        // items present the index is 0 or -1 and the user is asked to choose one.
                        if (combxPTManPhoneNum.Items.Count == 0)
                        {
                            C1.Silverlight.C1MessageBox.Show("请先录入一条手机记录!");
                        }
                        else
                        {
                            C1.Silverlight.C1MessageBox.Show("请选择手机!");
                        }
                    }
                }
                else
                {
                    C1.Silverlight.C1MessageBox.Show("请选择部门!");
                }
            }
            else
            {
                C1.Silverlight.C1MessageBox.Show("请输入巡检员姓名！");
            }
        }
        /// <summary>
        /// 添加巡检员信息完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_AddPatrolMenCompleted(object sender, AddPatrolMenCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success)
                {
                    if (this.fileInfo != null)
                    {
                        PatrolServiceClient patrolServiceClient = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));
                        patrolServiceClient.UploadPatrolManPhotoCompleted += new EventHandler<UploadPatrolManPhotoCompletedEventArgs>(patrolService_UploadPatrolManPhotoCompleted);
                        patrolServiceClient.UploadPatrolManPhotoAsync(txtLoginName.Text.Trim(), guid);
                    }
                    else
                    {
                        C1.Silverlight.C1MessageBox.Show("添加成功!");
                        BoxPage bp = this.Tag as BoxPage;
                        bp.Close();
                        patrolMenManage.BindData();
                    }
                }
                else
                {
                    C1.Silverlight.C1MessageBox.Show("添加失败!");
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PatrolMenAdd_Loaded(object sender, RoutedEventArgs e)
        {
            // Both combo boxes fill asynchronously, so their items arrive after Loaded returns.
            BindDept(); //初始化部门
            BindPhones(); //化手机号码 
            this.btnUpload.Click += new RoutedEventHandler(btnUpload_Click);
            this.btChooseFile.Click += new RoutedEventHandler(btChooseFile_Click);
        }

        #region 文件操作
        /// <summary>
        /// 文件上传
        /// </summary>
        private void uploadPhoto()
        {
            Uri uri = new Uri(ServiceUrl);
            string uristr = uri.AbsolutePath.Substring(1);
            uristr = uristr.Substring(0, uristr.IndexOf('/'));
            Uri basedAdd = new Uri(Uri.UriSchemeHttp + Uri.SchemeDelimiter + uri.Host + ":" + uri.Port + @"/" + uristr + @"/" + "Handler.ashx" + "?flg=uploadpatrolmanphoto&newusername=" + Uri.EscapeDataString(txtLoginName.Text.Trim()) + "&guid=" + HttpUtility.HtmlEncode(guid), UriKind.Absolute);
            WebClient client = new WebClient();

            client.OpenWriteCompleted += new OpenWriteCompletedEventHandler(webClient_OpenWriteCompleted);

            // The opened file stream travels as the user token and returns as e.UserState in the
            // completion handler, which closes it.
            client.OpenWriteAsync(basedAdd, "POST", fileInfo.OpenRead());
        }
        void webClient_OpenWriteCompleted(object sender, OpenWriteCompletedEventArgs e)
        {

            Stream inputStream = e.UserState as Stream;
            // On error no request stream was obtained, so only the file stream needs closing.
            if (e.Error != null)
            {
                inputStream.Close();
                C1.Silverlight.C1MessageBox.Show(e.Error.Message);
                return;
            }
            Stream outputStream = e.Result;
            const int bufferSize = 4096;
            byte[] bytebuffer = new byte[bufferSize];
            int bytesRead = 0;
            // Copies in 4096-byte chunks until Read returns 0: a 10,000-byte file goes as 4096,
            // 4096 and 1808 bytes.
            while ((bytesRead = inputStream.Read(bytebuffer, 0, bytebuffer.Length)) > 0)
            {
                outputStream.Write(bytebuffer, 0, bytesRead);
            }
            // Closing the request stream is what sends the POST; a failed request or an error
            // reply throws here.
            try
            {
                outputStream.Close();
            }
            catch (Exception ex)
            {
                inputStream.Close();
                C1.Silverlight.C1MessageBox.Show(ex.Message);
                return;
            }
            inputStream.Close();
            // Green on the choose button and red on submit signal that the photo is posted and the
            // form can be submitted.
            btChooseFile.Foreground = new SolidColorBrush(Colors.Green);
            btnSubInfo.Foreground = new SolidColorBrush(Colors.Red);
            // Unblocks the add and edit handlers.
            isUploaded = true;
            C1.Silverlight.C1MessageBox.Show("上传成功！");
        }

        void patrolService_UploadPatrolManPhotoCompleted(object sender, UploadPatrolManPhotoCompletedEventArgs e)
        {
            try
            {
                // Both outcomes close the popup and reload the list, because the patrol man record
                // was already saved; only the message differs.
                if (e.Result == ErrorMsg.Success)
                {
                    C1.Silverlight.C1MessageBox.Show("更新成功!");
                    BoxPage bp = this.Tag as BoxPage;
                    bp.Close();
                    patrolMenManage.BindData();
                }
                else
                {
                    C1.Silverlight.C1MessageBox.Show("更新基本信息成功,但照片上传失败!");
                    BoxPage bp = this.Tag as BoxPage;
                    bp.Close();
                    patrolMenManage.BindData();
                }
            }
            catch { }
        }
        #endregion

        #region 级联菜单绑定
        /// <summary>
        /// 绑定部门
        /// </summary>
        private void BindDept()
        {
            try
            {
                PatrolServiceClient patrolServiceClient = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));
                patrolServiceClient.GetCurrentUserDeptCompleted += new EventHandler<GetCurrentUserDeptCompletedEventArgs>(patrolService_GetCurrentUserDeptCompleted);
                // Departments are requested for the current user's group code.
                patrolServiceClient.GetCurrentUserDeptAsync(SessionManage.Session.UserInfo.GroupCode);
            }
            catch { }
        }
        /// <summary>
        /// 绑定部门完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_GetCurrentUserDeptCompleted(object sender, GetCurrentUserDeptCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success)
                {
                    // A null list leaves the combo box unchanged.
                    if (e.depts != null)
                    {
                        for (int i = 0; i < e.depts.Count; i++)
                        {
                            ComboBoxItem cmbItem = new ComboBoxItem();
                            // Content holds the department name and Tag its ID, which
                            // btnSubInfo_Click reads back.
                            cmbItem.Content = (e.depts[i].deptNamek__BackingField).ToString(); ;
                            cmbItem.Tag = e.depts[i].deptIDk__BackingField;
                            this.combxPTManDept.Items.Add(cmbItem);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 绑定手机号码
        /// </summary>
        private void BindPhones()
        {
            try
            {
                PatrolServiceClient patrolServiceClient = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(ServiceUrl));
                patrolServiceClient.GetPhoneCompleted += new EventHandler<GetPhoneCompletedEventArgs>(patrolService_GetPhoneCompleted);
                patrolServiceClient.GetPhoneAsync();
            }
            catch { }
        }
        /// <summary>
        /// 绑定手机号码完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_GetPhoneCompleted(object sender, GetPhoneCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success)
                {
                    for (int i = 0; e.phones != null && i < e.phones.Count; i++)
                    {
                        // Phones with nPhone_Used equal to 1 are left out of the list; each added
                        // item keeps the phone ID in Tag for the add and edit calls.
                        if (e.phones[i].nPhone_Used == 1)
                        {
                            continue;
                        }
                        ComboBoxItem cmbItem = new ComboBoxItem();
                        cmbItem.Content = e.phones[i].strPhone_Number;
                        cmbItem.Tag = e.phones[i].nPhone_Id;
                        this.combxPTManPhoneNum.Items.Add(cmbItem);
                    }
                }
            }
            catch { }
        }
        #endregion

        #region 变量
        /// <summary>
        /// Empty until a constructor sets it to the PatrolService.svc endpoint.
        /// </summary>
        private string ServiceUrl = string.Empty;
        /// <summary>
        /// 上传文件标识
        /// </summary>
        private string guid = "";
        /// <summary>
        /// 记录用户选择的照片
        /// </summary>
        private FileInfo fileInfo = null;

        /// <summary>
        /// 文件是否上传标识
        /// </summary>
        private bool isUploaded = false;
        /// <summary>
        /// 巡检员管理界面对象
        /// </summary>
        private PatrolMenManage patrolMenManage;
        /// <summary>
        /// Set only by the edit constructor; stays null when adding.
        /// </summary>
        private Model.PatrolMenMod man;
        #endregion
    }
}
