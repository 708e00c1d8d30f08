/*
 * A wizard page where the user names feedback groups for a new plan type. Names are kept in a
 * local list and in the list box in step, and are copied to the shared WizardPageWords.GroupNames
 * when Back or Next is clicked. WizardPageWords.IsNewMetaTypeGroupFeedBack decides whether
 * grouping is on. When it is off, the inputs are disabled and Next is allowed at once; when it is
 * on, Next is enabled only while at least one group exists. Deleting a group used by rows in
 * WizardPageWords.NewFeedBackRows asks first and removes those rows too.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using C1.Silverlight;

namespace K9PatrolManage
{
    /// <summary>
    /// 创建分组字段页
    /// </summary>
    public partial class StepCreateGroup : ContentPane
    {
        /// <summary>
        /// Local copy of the group names, kept in step with LstGroupNames. It is published to
        /// WizardPageWords only on Back or Next.
        /// </summary>
        private List<string> groupNames = new List<string>();

        public StepCreateGroup()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(StepCreateGroup_Loaded);
        }

        /// <summary>
        /// With grouping on, Next depends on the shared list saved earlier, so returning with
        /// groups keeps it enabled. With grouping off, the local list and list box are emptied so
        /// no stale groups are carried on.
        /// </summary>
        protected override void OnActivating()
        {
            if (WizardPageWords.IsNewMetaTypeGroupFeedBack)
            {
                if (WizardPageWords.GroupNames != null
                    && WizardPageWords.GroupNames.Count > 0)
                {
                    ButtonNext.IsEnabled = true;
                }
                else
                {
                    ButtonNext.IsEnabled = false;
                }
            }
            else
            {
                groupNames = new List<string>();
                LstGroupNames.Items.Clear();
                ButtonNext.IsEnabled = true;
            }
        }

        private void StepCreateGroup_Loaded(object sender, RoutedEventArgs e)
        {
            RestoreUIState();
        }

        /// <summary>
        /// 根据反馈是否分组恢复控件状态
        /// </summary>
        protected void RestoreUIState()
        {
            // With grouping off no handlers are attached here, so Next and Back leave
            // WizardPageWords.GroupNames as it was.
            if (!WizardPageWords.IsNewMetaTypeGroupFeedBack)
            {
                this.tbxGroupName.IsEnabled = false;
                this.BtnAddColumn.IsEnabled = false;
                this.BtnDelColumn.IsEnabled = false;
                txtInputTip.Text = "*您的计划已设置反馈不分组，请点击“下一步”继续.";
            }
            else
            {
                tbxGroupName.IsEnabled = true;
                BtnAddColumn.IsEnabled = true;
                BtnDelColumn.IsEnabled = true;
                txtInputTip.Text = "*请在此填写设施反馈分组名称，此名称用于将反馈结果按组归类";
                // Each handler is removed before it is added, so if Loaded fires again only one
                // copy of each is attached and a click acts once.
                BtnAddColumn.Click -= new RoutedEventHandler(BtnAddColumn_Click);
                BtnDelColumn.Click -= new RoutedEventHandler(BtnDelColumn_Click);
                ButtonNext.Click -= new RoutedEventHandler(ButtonStepCreateGroupNext_Click);
                ButtonBack.Click -= new RoutedEventHandler(ButtonStepCreateGroupBack_Click);
                BtnAddColumn.Click += new RoutedEventHandler(BtnAddColumn_Click);
                BtnDelColumn.Click += new RoutedEventHandler(BtnDelColumn_Click);
                ButtonNext.Click += new RoutedEventHandler(ButtonStepCreateGroupNext_Click);
                ButtonBack.Click += new RoutedEventHandler(ButtonStepCreateGroupBack_Click);
            }

        }
        private void ButtonStepCreateGroupBack_Click(object sender, RoutedEventArgs e)
        {
            // The list object itself is assigned, so afterwards the shared value and this page's
            // list are the same instance.
            WizardPageWords.GroupNames = groupNames;
        }

        //点击“下一页”
        private void ButtonStepCreateGroupNext_Click(object sender, RoutedEventArgs e)
        {

            WizardPageWords.GroupNames = groupNames;
        }

        #region   【删除分组】按钮事件响应

        //点击删除分组
        private void BtnDelColumn_Click(object sender, RoutedEventArgs e)
        {
            if (LstGroupNames.SelectedIndex >= 0)
            {
                string groupName = (string)(LstGroupNames.SelectedItem as ListBoxItem).Content;
                bool withChild = false;
                // Matching rows are gathered first and removed later, because removal waits for
                // the user's answer and NewFeedBackRows cannot be changed while it is being
                // enumerated.
                var relatedFdRows = new List<FeedBackRow>();
                if (WizardPageWords.NewFeedBackRows != null && WizardPageWords.NewFeedBackRows.Count > 0)
                {
                    foreach (var fdRow in WizardPageWords.NewFeedBackRows)
                    {
                        if (groupName == fdRow.GroupName)
                        {
                            withChild = true;
                            relatedFdRows.Add(fdRow);
                        }
                    }
                }
                if (withChild)
                {
                    string msgTip = string.Format
                        ("执行此操作将删除已被反馈字段使用的分组“{0}”\r\n此举将导致已添加在此分组下的反馈字段也被删除。\r\n确认执行?"
                        , groupName);
                    // The message box answers through this callback, so nothing is deleted until
                    // Yes. No keeps both the group and its rows.
                    C1MessageBox.Show(msgTip, "警告", C1MessageBoxButton.YesNo, C1MessageBoxIcon.Warning, new Action<MessageBoxResult>((result) =>
                    {
                        if (result == MessageBoxResult.Yes)
                        {
                            foreach (var item in relatedFdRows)
                            {
                                WizardPageWords.NewFeedBackRows.Remove(item);
                            }
                            this.DelGroupName(groupName);
                            // Next is re-checked here because the check at the end of the click
                            // ran before the answer arrived and still saw the group.
                            if (!(groupNames.Count > 0))
                                ButtonNext.IsEnabled = false;
                        }
                    }));
                }
                else
                {
                    DelGroupName(groupName);
                }
            }
            // With no groups left Next is disabled; adding a group enables it again.
            if (!(groupNames.Count > 0))
                ButtonNext.IsEnabled = false;
        }
        private void DelGroupName(string groupName)//根据分组名称删除分组
        {
            //从缓存删除
            groupNames.Remove(groupName);
            //从列表删除
            ListBoxItem delItem = new ListBoxItem();
            // The loop keeps the last item whose text matches. Names are unique because
            // BtnAddColumn_Click rejects duplicates.
            foreach (ListBoxItem item in LstGroupNames.Items)
            {
                if (groupName == item.Content.ToString())
                    delItem = item;
            }
            if (null != delItem)
                LstGroupNames.Items.Remove(delItem);
        }
        #endregion

        #region  【添加分组】按钮事件响应

        //新建一个名为（tbxGroupName.Text）的分组
        private void BtnAddColumn_Click(object sender, RoutedEventArgs e)
        {
            string groupname = tbxGroupName.Text.Trim();
            // Blank or whitespace-only names and names already in the list box are rejected. The
            // comparison is exact, so "A" and "a" count as different names.
            if (!string.IsNullOrEmpty(groupname) && !BeAChildOfList(groupname, LstGroupNames))
            {
                ListBoxItem item = new ListBoxItem();
                item.Content = groupname;
                LstGroupNames.Items.Add(item);

                //保存groupname
                groupNames.Add(groupname);

                // The box is cleared and refocused so the next name can be typed straight away.
                tbxGroupName.Text = "";
                tbxGroupName.Focus();
                txtInputTip.Text = "*成功添加了反馈分组“" + groupname + "”";
                ButtonNext.IsEnabled = true;
            }
            else
            {
                txtInputTip.Text = "*反馈分组已存在，或者您填写内容为空！";
            }
        }
        //判断某项是否已存在于列表中
        private bool BeAChildOfList(string name, ListBox LIST)
        {
            bool exists = false;
            foreach (var item in LIST.Items)
            {
                if (((ListBoxItem)item).Content.ToString() == name)
                {
                    exists = true;
                    break;
                }
            }
            return exists;
        }
        #endregion

    }
}
