/*
 * Lets the user maintain description fields for each workflow. It loads the user's flow records
 * from the patrol service, fills the flow combo box with distinct flow names and the list box with
 * distinct descriptions, and sends add or delete requests for one description at a time. The
 * loaded records are cached in flowNameCodes, so changing the combo selection rebuilds the list
 * locally without another call. Add and delete share one completion handler. On success it clears
 * the input box and calls BindData to reload everything from the service, so neither action edits
 * the cache directly.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using PanelManage.ViewItem;
using K9PatrolManage.PatrolServices;
using System.ComponentModel;
using MapGISClientControl;
using C1.Silverlight;
using System.Windows.Browser;
using SessionManage;
using PanelManage;

namespace K9PatrolManage
{
    public partial class ManageFlowDescription : ContentPane
    {
        /// <summary>
        /// 流程字段
        /// </summary>
        private List<FlowNameCode> flowNameCodes = new List<FlowNameCode>();

        public ManageFlowDescription()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ManageFlowDescription_Loaded);

            CombFlowType.SelectionChanged += new SelectionChangedEventHandler(CombFlowType_SelectionChanged);
            BtnAddColumn.Click += new RoutedEventHandler(BtnAddColumn_Click);
            BtnDelColumn.Click += new RoutedEventHandler(BtnDelColumn_Click);
        }

        /// <summary>
        /// 删除流程描述字段
        /// </summary>
        void BtnDelColumn_Click(object sender, RoutedEventArgs e)
        {
            // Both a flow and a description must be selected; each missing choice shows its own
            // prompt and stops before any request is built.
            if (this.CombFlowType.SelectedIndex < 0)
            {
                C1MessageBox.Show("请选择流程，如果无流程，请在工作流中进行创建!");
                return;
            }
            if (this.LstDescription.SelectedIndex < 0)
            {
                C1MessageBox.Show("请选择右侧流程描述字段!");
                return;
            }
            // The request is built before the confirmation dialog and captured by the callback, so
            // it carries the flow and description selected at click time even if the selection
            // changes while the dialog is open.
            FlowNameCode flowNameCode = new FlowNameCode();
            // The flow ID comes from the combo item's Tag, which holds the FlowID of the first
            // record seen with that flow name.
            flowNameCode.FlowID = Convert.ToInt32((this.CombFlowType.SelectedItem as ComboBoxItem).Tag);
            flowNameCode.Description = Convert.ToString((this.LstDescription.SelectedItem as ListBoxItem).Content);


            // The dialog returns at once and the lambda runs when the user answers; any answer
            // other than OK sends nothing.
            C1MessageBox.Show("执行此操作将删除“" + flowNameCode.Description + "”，确认执行?", "警告", C1MessageBoxButton.OKCancel, C1MessageBoxIcon.Error, (result) =>
            {
                if (result == MessageBoxResult.OK)
                { 
                    //从配置表删除
                    PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));

                    // The second argument names the operation, and BtnAddColumn_Click makes the
                    // same call with "add".
                    patrolService.ModifyFlowDescriptionAsync(flowNameCode, "delete");

                    patrolService.ModifyFlowDescriptionCompleted += new EventHandler<ModifyFlowDescriptionCompletedEventArgs>(patrolService_ModifyFlowDescriptionCompleted);
                }
            });
        }

        /// <summary>
        /// Shared completion for add and delete: on success it clears the text box and reloads both
        /// controls through BindData; any other result leaves the screen unchanged and shows no
        /// message.
        /// </summary>
        private void patrolService_ModifyFlowDescriptionCompleted(object sender, ModifyFlowDescriptionCompletedEventArgs e)
        {
            try
            {
                if (e.Result == ErrorMsg.Success)
                {
                    C1MessageBox.Show("操作成功!");

                    this.tbxDesciption.Text = "";

                    BindData();
                }
            }
            catch
            {
                // Reached when reading the result throws, for example when the service call itself
                // failed.
                C1MessageBox.Show("操作异常，请检查服务配置!");
            }
        }


        /// <summary>
        /// 添加流程描述字段
        /// </summary>
        void BtnAddColumn_Click(object sender, RoutedEventArgs e)
        {
            // Input is trimmed, so whitespace-only text counts as empty and is rejected before the
            // flow selection is checked.
            string description = tbxDesciption.Text.Trim();

            if (!string.IsNullOrEmpty(description))
            {
                if (this.CombFlowType.SelectedIndex < 0)
                {
                    C1MessageBox.Show("请选择流程，如果无流程，请在工作流中进行创建!");
                    return;
                }

                FlowNameCode flowNameCode = new FlowNameCode();
                flowNameCode.FlowID = Convert.ToInt32((this.CombFlowType.SelectedItem as ComboBoxItem).Tag);
                flowNameCode.Description = description;
                //添加至配置表
                PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));

                patrolService.ModifyFlowDescriptionAsync(flowNameCode, "add");

                patrolService.ModifyFlowDescriptionCompleted += new EventHandler<ModifyFlowDescriptionCompletedEventArgs>(patrolService_ModifyFlowDescriptionCompleted);
            }
            else
            {
                C1MessageBox.Show("请输入流程描述字段名称!");
            }
        }

        /// <summary>
        /// 流程选择
        /// </summary>
        void CombFlowType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Acts only on a real selection; BindData ends by setting SelectedIndex to -1, and
            // that change leaves the list as BindData filled it.
            if (this.CombFlowType.SelectedIndex >= 0)
            {
                this.LstDescription.Items.Clear();
                // Records are matched by the displayed flow name, not by FlowID, so all records
                // sharing a name fill one list.
                string flowName = (((CombFlowType.SelectedItem as ComboBoxItem).Content)).ToString();

                flowNameCodes.ForEach(flow =>
                {
                    // Descriptions already in the list are skipped, so repeated description texts
                    // appear once; each item's Tag keeps the whole record.
                    if (!BeAChildOfList(flow.Description, this.LstDescription) && flow.FlowName == flowName)
                    {
                        ListBoxItem item = new ListBoxItem();
                        item.Content = flow.Description;
                        item.Tag = flow;
                        this.LstDescription.Items.Add(item);
                    }
                });
            }
        }

        void ManageFlowDescription_Loaded(object sender, RoutedEventArgs e)
        {
            // The back and next navigation buttons are hidden on this pane before the first load.
            ButtonBack.Visibility = System.Windows.Visibility.Collapsed;
            ButtonNext.Visibility = System.Windows.Visibility.Collapsed;

            BindData();
        }

        /// <summary>
        /// Requests every flow record for the current session user; the reply is handled in
        /// patrolService_GetFlowNameCodeListCompleted.
        /// </summary>
        private void BindData()
        {
            PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));

            patrolService.GetFlowNameCodeListAsync(Session.UserInfo.UserID);
            patrolService.GetFlowNameCodeListCompleted += new EventHandler<GetFlowNameCodeListCompletedEventArgs>(patrolService_GetFlowNameCodeListCompleted);
        }

        private void patrolService_GetFlowNameCodeListCompleted(object sender, GetFlowNameCodeListCompletedEventArgs e)
        {
            try
            {
                // Both controls are cleared before the result is checked, so a failed or empty
                // reply leaves them empty.
                this.CombFlowType.Items.Clear();
                this.LstDescription.Items.Clear();

                if (e.Result == ErrorMsg.Success) //成功
                {
                    if (e.flows.Count > 0)
                    {
                        // The cache is replaced only when at least one record arrives; an empty
                        // reply keeps the previous cache.
                        flowNameCodes = e.flows;

                        e.flows.ForEach(flow =>
                        {
                            // Combo items are distinct by flow name. For example, records (A,1,x),
                            // (A,1,y) and (B,2,x) give combo items A and B and list items x and y.
                            if (!BeAChildOfComb(flow.FlowName, this.CombFlowType))
                            {
                                ComboBoxItem item = new ComboBoxItem();
                                item.Content = flow.FlowName;
                                item.Tag = flow.FlowID;
                                this.CombFlowType.Items.Add(item);
                            }

                            // Items[0] always exists here because the first record processed adds
                            // a combo item; only descriptions of that first flow name go into the
                            // list.
                            if (!BeAChildOfList(flow.Description, this.LstDescription) && flow.FlowName == (this.CombFlowType.Items[0] as ComboBoxItem).Content.ToString())
                            {
                                ListBoxItem item = new ListBoxItem();
                                item.Content = flow.Description;
                                item.Tag = flow;                                
                                this.LstDescription.Items.Add(item);
                            }
                        });
                        // With no selection, the user must pick a flow before adding or deleting,
                        // although the list still shows the first flow's descriptions.
                        this.CombFlowType.SelectedIndex = -1;
                    }
                }
            }
            catch
            {
                C1MessageBox.Show("操作异常，请检查服务配置!");
            }
        }

        /// <summary>
        /// 是否包含了此元素
        /// </summary>
        private bool BeAChildOfComb(string name, ComboBox box)
        {
            bool flag = false;

            // Linear search comparing each item's text with name; the foreach cast expects every
            // item to be a ComboBoxItem.
            foreach (ComboBoxItem item in box.Items)
            {
                if ((item.Content).ToString() == name)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// 是否包含了此元素
        /// </summary>
        private bool BeAChildOfList(string name, ListBox LIST)
        {
            bool flag = false;
            // Same text comparison as BeAChildOfComb, over ListBoxItems.
            foreach (ListBoxItem item in LIST.Items)
            {
                if ((item.Content).ToString() == name)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }
    }
}
