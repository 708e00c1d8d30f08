/*
 * Collects a new event's fields from the form, reads each selected media file into bytes and sends
 * the whole record to the event service asynchronously. The service's reply comes back in
 * esc_AddEventCompleted, which raises AddSuccessed only when the reply text equals a fixed success
 * message, and shows the reply text in every non-error case. The constructor has to run before any
 * save, because it creates the client, subscribes the completion handler and fills the flow combo
 * box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using C1.Silverlight;
using K9PatrolManage.EventService;
using SessionManage;

namespace K9PatrolManage.EventProcessor
{
    public partial class AddEvent : UserControl
    {
        EventServiceClient esc = null;
        Dictionary<string, int> flowNames = null;
        public event EventHandler AddSuccessed;
        /// <summary>
        /// flowNames maps each display name to a flow ID; its keys become the combo items, and
        /// btnSave_Click looks the selected key back up to get the ID.
        /// </summary>
        public AddEvent(Dictionary<string, int> flowNames)
        {
            InitializeComponent();
            esc = BaseEventManager.NewEventServiceClient;
            esc.AddEventCompleted += new EventHandler<AddEventCompletedEventArgs>(esc_AddEventCompleted);
            this.flowNames = flowNames;
            cmbFlowNames.ItemsSource = this.flowNames.Keys;

        }

        /// <summary>
        /// 暂存添加的案件
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CaseInfo ci = new CaseInfo();
                ci.UserID = Session.UserInfo.UserID;
                ci.UserName = Session.UserInfo.TrueName;
                // With no flow selected, SelectedItem is null and ToString throws, so the catch
                // shows the failure message and nothing is sent.
                ci.FlowID = Convert.ToInt32(flowNames[cmbFlowNames.SelectedItem.ToString()]);
                ci.CaseName = txtCaseName.Text;
                ci.RoadName = txtRoad.Text;
                ci.Content = txtContent.Text;
                Dictionary<string, byte[]> medias = new Dictionary<string, byte[]>();
                int fileIndex = 0;
                if (fbMedias.SelectedFiles != null)
                    foreach (System.IO.FileInfo file in fbMedias.SelectedFiles)
                    {
                        System.IO.Stream stream = file.OpenRead();
                        byte[] fileBytes = new byte[stream.Length];
                        stream.Read(fileBytes, 0, fileBytes.Length);
                        stream.Close();
                        // A file name without a dot makes LastIndexOf return -1, and Substring
                        // then throws into the catch below.
                        string prefix = file.Name.Substring(0, file.Name.LastIndexOf('.'));
                        // The running index keeps keys distinct, e.g. two files named "a.jpg"
                        // become "a_0.jpg" and "a_1.jpg", so Dictionary.Add does not throw on a
                        // duplicate name.
                        medias.Add(prefix + "_" + fileIndex++ + file.Extension, fileBytes);
                    }
                ci.Medias = medias;
                // The call only starts the request; service errors do not reach this catch but
                // arrive in e.Error of the completion handler.
                esc.AddEventAsync(ci);
            }
            catch
            {
                C1MessageBox.Show("添加失败");
            }
        }

        void esc_AddEventCompleted(object sender, AddEventCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                C1.Silverlight.C1MessageBox.Show(e.Error.Message);
                return;
            }
            // Only an exact match with this text raises AddSuccessed; any other reply is just
            // shown to the user.
            if (e.Result == "事件添加成功")
                AddSuccessed(null, null);
            C1.Silverlight.C1MessageBox.Show(e.Result);
        }
    }
}
