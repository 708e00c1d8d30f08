/*
 * Lets a user hand a case on from its current step. From the given step data it fills the
 * direction radio buttons, the list of activities the case can be sent back to, the case details
 * and a checkable tree of target users. Choosing a direction or a back target asks the event
 * service for a fresh user tree. Checking a user in the tree adds an activity and user pair, with
 * the typed time limit, to the polymers list. The OK button sends that list with the direction and
 * remark, and the completed handlers show errors or close the box, whose BoxPage must be held in
 * Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using K9PatrolManage.EventService;
using SessionManage;
using LayerManage;
using C1.Silverlight;
using GDev.PopupBox;
using MapGISClientControl.MemberRuntime;

namespace K9PatrolManage
{
    public partial class CaseHandover : UserControl
    {
        /// <summary>
        /// Service client created in the constructor. Its two completed handlers are attached once
        /// there, so every async call made later reports back through them.
        /// </summary>
        EventServiceClient esc = null;
        long id = 0;
        /// <summary>
        /// Activity and user pairs for the checked users. It is cleared whenever the tree is
        /// rebuilt, and OK sends it as it stands.
        /// </summary>
        List<ActivityAndUserPolymer> polymers = new List<ActivityAndUserPolymer>();
        HandoverDirection direction = HandoverDirection.Forward;
        /// <summary>
        /// Activity the case is sent back to. It stays 0 unless the direction is Back and an item
        /// is chosen in cmbBack.
        /// </summary>
        int backID = 0;

        /// <summary>Raised when the case is handed on, before the box closes.</summary>
        public event EventHandler HandoverSuccessed;

        public CaseHandover(long id, StepHandoverInfo step)
        {
            InitializeComponent();

            this.id = id;
            // init only fills controls from step and makes no service call, which matters because
            // esc is still null at this point.
            init(step);

            esc = BaseEventManager.NewEventServiceClient;
            esc.HandoverCaseCompleted += (s, e) =>
                {
                    if (e.Error != null)
                    {
                        C1MessageBox.Show(e.Error.Message);
                        return;
                    }
                    // The service returns an empty string on success and any other text is shown
                    // as the error; on success the box closes.
                    C1MessageBox.Show(string.IsNullOrEmpty(e.Result) ? "移交成功" : e.Result);
                    if (!string.IsNullOrEmpty(e.Result)) return;
                    HandoverSuccessed(null, null);
                    (Tag as BoxPage).Close();
                };
            esc.GetStepHandoverToUsersCompleted += (s, e) =>
            {
                if (e.Error != null)
                {
                    C1MessageBox.Show(e.Error.Message);
                    return;
                }
                // The tree is rebuilt from scratch on each reply, so the old nodes and the users
                // checked on them must be cleared first or the users would be listed twice.
                tvUsers.Items.Clear();
                polymers.Clear();
                buildeTree(e.Result, tvUsers.Items);
                if (tvUsers.Items.Count > 0) (tvUsers.Items[0] as C1TreeViewItem).Expand();
            };
        }

        private void init(StepHandoverInfo step)
        {
            foreach (var item in step.ActiveIds)
            {
                cmbBack.Items.Add(new ComboBoxItem() { Content = item.Value, Tag = item.Key });
            }
            foreach (var item in step.HandoverDirections)
            {
                RadioButton rdo = new RadioButton();
                rdo.Content = item.Value;
                rdo.Style = Application.Current.Resources["whiteControlStyle"] as Style;
                rdo.Tag = item.Key;
                rdo.Checked += new RoutedEventHandler(rdoDirection_Checked);
                pnlDirections.Children.Add(rdo);
            }

            txtStep.Text = step.Info.ActivityName;
            txtCaseNo.Text = step.Info.CaseNo;
            txtCaseName.Text = step.Info.CaseName;
            txtTakenTime.Text = step.Info.FlowName;
            tvUsers.Items.Clear();
            buildeTree(step.UserTree, tvUsers.Items);
            if (tvUsers.Items.Count > 0) (tvUsers.Items[0] as C1TreeViewItem).Expand();
        }

        private void buildeTree(TreeNodeSerializable node, ItemCollection parent)
        {
            ItemHeader header = new ItemHeader();
            header.ShowCheckBox = node.ShowCheckBox ?? false;
            header.Text = string.IsNullOrEmpty(node.Text) ? "移交部门" : node.Text;
            header.HeaderCheckBox.IsChecked = false;
            // The node Value is kept on the checkbox as "activity/user" and split on click, so
            // "12/345" gives ActivityID 12 and UserID 345.
            header.HeaderCheckBox.Tag = node.Value;
            header.HeaderCheckBox.Click += new RoutedEventHandler((s, e) =>
                {
                    double limit;
                    // The time limit is validated only when a box is being checked: on failure the
                    // box is unchecked again and nothing is added. Unchecking skips the check, and
                    // limit is then 0 from TryParse, which the removal branch ignores.
                    if (!double.TryParse(txtLimitTime.Text, out limit) && (s as CheckBox).IsChecked == true)
                    {
                        C1MessageBox.Show("请输入正确数字以设置办理时限！");
                        (s as CheckBox).IsChecked = false;
                        return;
                    }
                    ActivityAndUserPolymer polymer = new ActivityAndUserPolymer()
                    {
                        Preset_TimeLimite = limit
                    };
                    string[] items = ((string)(s as CheckBox).Tag).Split(new char[] { '/' });
                    polymer.ActivityID = Convert.ToInt32(items[0]);
                    polymer.UserID = Convert.ToInt32(items[1]);
                    if (s as CheckBox != null && (s as CheckBox).IsChecked == true)
                    {
                        polymers.Add(polymer);
                    }
                    else
                    {
                        // Removal matches on both IDs, so every entry for that pair goes, even one
                        // added more than once.
                        polymers.RemoveAll(p => p.ActivityID == polymer.ActivityID && p.UserID == polymer.UserID);
                    }
                });

            C1TreeViewItem viewItem = new C1TreeViewItem() { Header = header };
            parent.Add(viewItem);
            // Depth-first recursion keeps the order of node.ChildNodes in the tree.
            foreach (var child in node.ChildNodes)
            {
                buildeTree(child, viewItem.Items);
            }
        }

        private void rdoDirection_Checked(object sender, RoutedEventArgs e)
        {
            direction = (HandoverDirection)(sender as RadioButton).Tag;
            pnlBack.Visibility = direction == HandoverDirection.Back ? Visibility.Visible : Visibility.Collapsed;
            if (direction == HandoverDirection.Back && cmbBack.SelectedItem != null) backID = (int)(cmbBack.SelectedItem as ComboBoxItem).Tag;
            else
            {
                // Back without a chosen activity has no target, so the tree and checked users are
                // emptied and no request is made until cmbBack gets a selection.
                if (direction == HandoverDirection.Back && cmbBack.SelectedItem == null)
                {
                    tvUsers.Items.Clear();
                    polymers.Clear();
                    return;
                }
                backID = 0;
            }
            // The reply arrives in GetStepHandoverToUsersCompleted, which rebuilds the tree and
            // clears polymers.
            esc.GetStepHandoverToUsersAsync(id, direction, true, txtRemark.Text, backID);
        }

        private void cmbBack_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (direction == HandoverDirection.Back)
            {
                // When the combo is hidden the back ID falls back to 0. Otherwise the selected
                // item's Tag, set from a key of step.ActiveIds in init, is used.
                backID = cmbBack.Visibility == System.Windows.Visibility.Visible ? (int)(cmbBack.SelectedItem as ComboBoxItem).Tag : 0;
                esc.GetStepHandoverToUsersAsync(id, direction, true, txtRemark.Text, backID);
            }
        }

        #region 按钮响应

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The case id is narrowed to int for this call. The sender is the logged-in session
            // user, and polymers goes out with whatever is checked at this moment.
            esc.HandoverCaseAsync((int)id, Session.UserInfo.UserID, direction, txtRemark.Text, polymers);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            (Tag as BoxPage).Close();
        }
        #endregion
    }
}
