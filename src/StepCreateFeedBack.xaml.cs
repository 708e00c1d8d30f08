/*
 * Runs one wizard page where the user builds a list of feedback fields for a new plan type. Each
 * field can be tied to an event flow and a trigger condition. On load, flags in WizardPageWords
 * decide whether editing is allowed; if it is, the page wires its handlers, fills the group combo
 * and asks the patrol service for flow records asynchronously. The add button validates the form
 * and builds a FeedBackRow, which is kept both in the list box (as item Tag and tooltip) and in
 * feedBackRows. Back and Next hand the lists to WizardPageWords, and OnActivating later reads them
 * back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;
using SessionManage;

namespace K9PatrolManage
{
    public partial class StepCreateFeedBack : ContentPane
    {
        /// <summary>
        /// Type code copied into each new row's DataType. It starts as "bool" and is changed only
        /// by CombDataType_SelectionChanged, because OnActivating discards what GetDataType
        /// returns.
        /// </summary>
        private string GetedDataType = "bool";
        /// <summary>
        /// Symbols and SysbolsTip are parallel arrays: SysbolsTip[i] is the tooltip for Symbols[i],
        /// so both must keep the same length and order. For "^" the user types several values
        /// separated by commas, which BtnAddColumn_Click turns into '|' separators.
        /// </summary>
        private string[] Symbols = new string[] { ">", "<", "=","!=",">=","<=","^"};
        private string[] SysbolsTip = new string[] { "大于", "小于", "等于", "不等于", "大于或等于", "小于或等于", "介于" };

        /// <summary>
        /// Rows added on this page, kept in step with the LstFdBk items; the same list reference is
        /// handed to WizardPageWords on Back and Next.
        /// </summary>
        private List<FeedBackRow> feedBackRows = new List<FeedBackRow>();

        /// <summary>
        /// Handed to WizardPageWords.NewEventWordRows together with feedBackRows on Back and Next.
        /// </summary>
        private List<EventWordRow> eventWordRows = new List<EventWordRow>();

        /// <summary>
        /// Full flow list from the last successful, non-empty service reply;
        /// CombFlowType_SelectionChanged filters it by flow name to refill the description combo.
        /// </summary>
        private List<FlowNameCode> flowNameCodes = new List<FlowNameCode>();
        public StepCreateFeedBack()
        {
            // Only the captions are set here; handler wiring and data loading wait for the Loaded
            // event.
            InitializeComponent();
            this.Title = "第三步";
            this.Instructions = "计划反馈字段行添加";

            this.Loaded += new RoutedEventHandler(StepCreateFeedBack_Loaded);
        }

        /// <summary>
        /// Runs each time the page becomes active. Passing the boolean label to GetDataType resets
        /// the condition controls to the boolean layout (value combo shown, only "=" as operator)
        /// and unchecks event activation. With grouped feedback, the group panel is shown and saved
        /// rows are redrawn; otherwise saved rows that carry a group name are discarded.
        /// </summary>
        protected override void OnActivating()
        {
            this.ButtonNext.IsEnabled = true;
            GetDataType("布尔型");
            if (WizardPageWords.IsNewMetaTypeGroupFeedBack)
            {
                this.stpGroupName.Visibility = System.Windows.Visibility.Visible;
                RefreshUIState();
            }
            else
            {
                this.stpGroupName.Visibility = System.Windows.Visibility.Collapsed;
                DropGroupedFeedRows();
            }
        }

        /// <summary>
        /// Picks one of three states: the plan type has children, it needs no feedback, or editing
        /// is allowed. Only the third enables the buttons, wires handlers and loads data. Each -=
        /// before its += keeps a handler from being attached twice if Loaded fires again.
        /// </summary>
        private void StepCreateFeedBack_Loaded(object sender, RoutedEventArgs e)
        {
            if (WizardPageWords.IsNewMetaTypeHasChildren)
            {
                this.BtnAddColumn.IsEnabled = false;
                this.BtnDelColumn.IsEnabled = false;
                txtInputTip.Text = "您的计划存在子类，此时不能设置反馈，请点击“下一步”完成创建.";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
            else if (!WizardPageWords.IsNewMetaTypeNeedFeedBack)
            {
                this.BtnAddColumn.IsEnabled = false;
                this.BtnDelColumn.IsEnabled = false;
                txtInputTip.Text = "您的计划已设置不反馈，请点击“下一步”继续.";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.BtnAddColumn.IsEnabled = true;
                this.BtnDelColumn.IsEnabled = true;
                txtInputTip.Text = "";
                this.stpInputTip.Visibility = System.Windows.Visibility.Collapsed;

                this.ChkActiveEvent.Checked -= ChkActiveEvent_Checked;
                this.ChkActiveEvent.Unchecked -= ChkActiveEvent_Checked;
                this.ChkActiveEvent.Checked += ChkActiveEvent_Checked;
                this.ChkActiveEvent.Unchecked += ChkActiveEvent_Checked;

                this.CombDataType.SelectionChanged -= CombDataType_SelectionChanged;
                this.BtnAddColumn.Click -= BtnAddColumn_Click;
                this.BtnDelColumn.Click -= BtnDelColumn_Click;
                this.CombDataType.SelectionChanged += CombDataType_SelectionChanged;
                this.BtnAddColumn.Click += BtnAddColumn_Click;
                this.BtnDelColumn.Click += BtnDelColumn_Click;

                this.ButtonNext.Click -= ButtonNextCreateFeedBack_Click;
                this.ButtonNext.Click += ButtonNextCreateFeedBack_Click;
                this.ButtonBack.Click -= ButtonBackCreateFeedBack_Click;
                this.ButtonBack.Click += ButtonBackCreateFeedBack_Click;
                this.TxtName.TextChanged -= TxtName_TextChanged;
                this.TxtName.TextChanged += TxtName_TextChanged;

                this.CombOperSymbol.SelectionChanged += new SelectionChangedEventHandler(CombOperSymbol_SelectionChanged);

                // GetFlows returns before the reply arrives, so the flow combos fill later in the
                // completion handler. ResetUIState runs after CombDataType_SelectionChanged is
                // wired, so a change of data type index reaches GetDataType.
                GetGroupNames();
                GetFlows();
                this.CombFlowType.SelectionChanged += new SelectionChangedEventHandler(CombFlowType_SelectionChanged);
                ResetUIState();
            }
           
        }

        /// <summary>
        /// Refills the description combo with only the flows whose FlowName matches the chosen
        /// type, each item's Tag holding the whole record. BeAChildOfComb skips a description
        /// already added, so two flows with the same name and description give one item, tagged
        /// with the first of them.
        /// </summary>
        void CombFlowType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.CombFlowType.SelectedIndex >= 0)
            {
                this.CombFlowDescription.Items.Clear();
                string flowName = ((this.CombFlowType.SelectedItem as ComboBoxItem).Content).ToString();
                flowNameCodes.ForEach(flow => 
                {
                    if (!BeAChildOfComb(flow.Description, this.CombFlowDescription) && flow.FlowName==flowName)
                    {
                        ComboBoxItem item = new ComboBoxItem();
                        item.Content = flow.Description;
                        item.Tag = flow;
                        this.CombFlowDescription.Items.Add(item);
                    }
                });
                
            }
        }

        /// <summary>
        /// Rebuilds the group combo only when grouping is on and names exist; otherwise the combo
        /// keeps its items. An empty combo makes BtnAddColumn_Click skip the group check.
        /// </summary>
        private void GetGroupNames()
        {
            if (WizardPageWords.IsNewMetaTypeGroupFeedBack && WizardPageWords.GroupNames != null && WizardPageWords.GroupNames.Count > 0)
            {
                this.CombGroupName.Items.Clear();
                foreach (string name in WizardPageWords.GroupNames)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = name;
                    this.CombGroupName.Items.Add(item);
                }
                
            }
        }

        /// <summary>
        /// Builds a client for Session.PatrolServerURL plus "/PatrolService.svc" and requests the
        /// flow list for the current user ID.
        /// </summary>
        private void GetFlows()
        {
            PatrolServiceClient client = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
            client.GetFlowNameCodeListAsync(Session.UserInfo.UserID);
            client.GetFlowNameCodeListCompleted += new EventHandler<GetFlowNameCodeListCompletedEventArgs>(patrolService_GetFlowNameCodeListCompleted);
        }

        /// <summary>
        /// Adds each distinct FlowName to CombFlowType, tagged with FlowID. Descriptions are added,
        /// tagged with the record, only for the name in the type combo's first item. Example: flows
        /// (A, d1), (B, d2), (A, d3) give types A and B and descriptions d1 and d3. Existing items
        /// are not cleared, so a later reply only appends names not yet present.
        /// </summary>
        void patrolService_GetFlowNameCodeListCompleted(object sender, GetFlowNameCodeListCompletedEventArgs e)
        {
            try
            {
                // The combos are filled only when the call succeeds with a non-empty list. Any
                // exception shows a tip, and the combos keep their current items.
                if (e.Result == ErrorMsg.Success && e.flows.Count > 0)
                {
                    flowNameCodes = e.flows;
                    e.flows.ForEach(flow =>
                    {
                        if (!BeAChildOfComb(flow.FlowName, this.CombFlowType))
                        {
                            ComboBoxItem flowNameItem= new ComboBoxItem();
                            flowNameItem.Content = flow.FlowName;
                            flowNameItem.Tag = flow.FlowID;
                            this.CombFlowType.Items.Add(flowNameItem);
                        }
                        // Items[0] exists here, because the block above adds the current name
                        // whenever the combo has none.
                        if (!BeAChildOfComb(flow.Description, this.CombFlowDescription) && flow.FlowName==((this.CombFlowType.Items[0] as ComboBoxItem).Content).ToString())
                        {
                            ComboBoxItem item = new ComboBoxItem();
                            item.Content = flow.Description;
                            item.Tag = flow;
                            this.CombFlowDescription.Items.Add(item);
                        }
                    });
                }
            }
            catch
            {
                txtInputTip.Text = "流程获取失败，请检查服务配置!";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void CombOperSymbol_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the "^" operator shows the hint about comma-separated values; picking any other
            // operator leaves the tip panel as it was.
            if (this.CombOperSymbol.Items.Count > 0 && this.CombOperSymbol.SelectedItem != null 
                && ((this.CombOperSymbol.SelectedItem as ComboBoxItem).Content).ToString() == "^")
            {
                txtInputTip.Text = "请用英文“,”隔开条件名称介于的条件值.";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void TxtName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // While event activation is checked, the condition name follows the field name as it
            // is typed; when it is unchecked, the condition name is left alone.
            if (Convert.ToBoolean(this.ChkActiveEvent.IsChecked))
            {
                this.TxtConditionName.Text = this.TxtName.Text;

            }
        }

        /// <summary>
        /// Handles both Checked and Unchecked. Checking enables the condition inputs. When the data
        /// type at index 0 is selected, it also applies the same layout as the boolean branch of
        /// GetDataType: value combo shown, text box hidden, "=" as the only operator. Unchecking
        /// only disables the inputs and keeps their contents.
        /// </summary>
        private void ChkActiveEvent_Checked(object sender, RoutedEventArgs e)
        {
            if (Convert.ToBoolean(this.ChkActiveEvent.IsChecked))
            {
                this.TxtConditionName.IsEnabled = true;
                this.TxtConditionValue.IsEnabled = true;
                this.CombOperSymbol.IsEnabled = true;
                this.CombConditionValue.IsEnabled = true;
                if (this.CombDataType.SelectedIndex == 0)
                {
                    this.CombConditionValue.Visibility = System.Windows.Visibility.Visible;
                    this.TxtConditionValue.Visibility = System.Windows.Visibility.Collapsed;
                    this.CombOperSymbol.Items.Clear();
                    this.CombOperSymbol.Items.Add(new ComboBoxItem() { Content = "=" });
                    this.CombOperSymbol.SelectedIndex = -1;
                }
            }
            else
            {
                this.TxtConditionName.IsEnabled = false;
                this.TxtConditionValue.IsEnabled = false;
                this.CombOperSymbol.IsEnabled = false;
                this.CombConditionValue.IsEnabled = false;
            }
        }
 
        private void ButtonBackCreateFeedBack_Click(object sender, RoutedEventArgs e)
        {
            // Publishes the page's lists by reference, so that when the page is activated again,
            // RefreshUIState and DropGroupedFeedRows act on them.
            WizardPageWords.NewFeedBackRows = feedBackRows;
            WizardPageWords.NewEventWordRows = eventWordRows;
        }

        private void ButtonNextCreateFeedBack_Click(object sender, RoutedEventArgs e)
        {
            // Same handoff as Back, so the next page sees the current rows.
            WizardPageWords.NewFeedBackRows = feedBackRows;
            WizardPageWords.NewEventWordRows = eventWordRows;
        }

        private void DropGroupedFeedRows()
        {
            // Only the first saved row is checked: if it has a group name, the whole saved list
            // counts as grouped and is cleared together with the local list and the list box.
            // Ungrouped saved rows are kept.
            if (WizardPageWords.NewFeedBackRows != null && WizardPageWords.NewFeedBackRows.Count > 0 && !string.IsNullOrEmpty(WizardPageWords.NewFeedBackRows[0].GroupName))
            {
                WizardPageWords.NewFeedBackRows = null;
                feedBackRows = new List<FeedBackRow>();
                this.LstFdBk.Items.Clear();
            }
        }

        private void RefreshUIState()
        {
            // When nothing is saved, the list box keeps its current items. Otherwise it is redrawn
            // with the same item layout BtnAddColumn_Click uses; feedBackRows itself is not
            // reassigned here.
            if (WizardPageWords.NewFeedBackRows != null && WizardPageWords.NewFeedBackRows.Count > 0)
            {
                this.LstFdBk.Items.Clear();
                foreach(FeedBackRow row in WizardPageWords.NewFeedBackRows)
                {
                    ListBoxItem item = new ListBoxItem();
                    item.Content = row.Word;
                    item.Foreground = new SolidColorBrush(Colors.Green);
                    item.Tag = row;
                    ToolTipService.SetToolTip(item, row);
                    this.LstFdBk.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Checks in this order: the name; the group, only when the group combo has items; then,
        /// for event-enabled fields, the description, the flow type, a numeric value when the text
        /// box is shown, and the condition selection. Each failure shows a tip and returns without
        /// adding anything.
        /// </summary>
        private void BtnAddColumn_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.TxtName.Text.Trim()))
            {
                txtInputTip.Text = "请输入反馈字段名称.";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                FeedBackRow row = new FeedBackRow();
                if (this.CombGroupName.Items.Count > 0)
                {
                    if (this.CombGroupName.SelectedIndex >= 0)
                    {
                        row.GroupName = ((this.CombGroupName.SelectedItem as ComboBoxItem).Content).ToString();
                    }
                    else
                    {
                        txtInputTip.Text = "请选择反馈字段分组名称.";
                        this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                        return;
                    }
                }
                row.Word = this.TxtName.Text.Trim();
                row.MetaTableName = WizardPageWords.NewMetaTypeName;
                row.DataType = GetedDataType;
                row.CanActiveEvent = Convert.ToBoolean(this.ChkActiveEvent.IsChecked);
                row.ActiveCondition = "";
                row.EventWord = "";
                if (Convert.ToBoolean(this.ChkActiveEvent.IsChecked))
                {
                    if (this.CombFlowDescription.SelectedIndex < 0)
                    {
                        txtInputTip.Text = "请选择关联事件描述.";
                        this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                        return;
                    }
                    if (this.CombFlowType.SelectedIndex < 0)
                    {
                        txtInputTip.Text = "请选择事件所属流程.";
                        this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                        return;
                    }
                    double conditionValue = 0;
                    // The parse runs only while the value text box is visible, i.e. the value
                    // combo is collapsed. The number is used just as a check; the trimmed text is
                    // what gets stored.
                    if (this.CombConditionValue.Visibility == System.Windows.Visibility.Collapsed && !double.TryParse(this.TxtConditionValue.Text.Trim(), out conditionValue))
                    {
                        txtInputTip.Text = "请输入事件触发条件对应的值.";
                        this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                        return;
                    }
                    // With the boolean label, a value must be chosen in the value combo; for any
                    // other type, an operator must be chosen instead.
                    if ((((this.CombDataType.SelectedItem as ComboBoxItem)).Content).ToString() == "布尔型" ? this.CombConditionValue.SelectedIndex < 0 : this.CombOperSymbol.SelectedIndex < 0)
                    {
                        txtInputTip.Text = "请选择事件触发条件.";
                        this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                        return;
                    }
                    EventWordRow eventWordRow = new EventWordRow();
                    row.EventWord = (((this.CombFlowDescription.SelectedItem as ComboBoxItem)).Content).ToString();
                    // For booleans the condition is the chosen value item's Tag. Otherwise it is
                    // name|operator|value with commas turned into '|'. Example: name "Temp",
                    // operator "^" and value "10,20" give "Temp|^|10|20".
                    row.ActiveCondition = (((this.CombDataType.SelectedItem as ComboBoxItem)).Content).ToString() == "布尔型" ?(((this.CombConditionValue.SelectedItem as ComboBoxItem).Tag).ToString()):(this.TxtConditionName.Text.Trim()+ "|" + (((this.CombOperSymbol.SelectedItem as ComboBoxItem)).Content).ToString() + "|" + this.TxtConditionValue.Text.Trim().Replace(',','|'));
                }
                // Duplicates are found by exact, case-sensitive comparison with the list box text.
                // ResetUIState runs only after a successful add, so a rejected entry keeps its
                // inputs for correction.
                if (!BeAChildOfList(row.Word, this.LstFdBk))
                {
                    ListBoxItem item = new ListBoxItem();
                    item.Content = row.Word;
                    item.Foreground = new SolidColorBrush(Colors.Green);
                    item.Tag = row;
                    ToolTipService.SetToolTip(item, row);
                    this.LstFdBk.Items.Add(item);
                    feedBackRows.Add(row);
                    ResetUIState();
                }
                else
                {
                    txtInputTip.Text = "反馈字段“" + row.Word + "”已存在，请选择其他名称.";
                    this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
                }
            }
            
        }

        /// <summary>
        /// Scans the items in order and returns true at the first whose content text equals name.
        /// </summary>
        private bool BeAChildOfList(string name, ListBox LIST)
        {
            bool result = false;
            foreach (ListBoxItem item in LIST.Items)
            {
                if ((item.Content).ToString() == name)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        private void BtnDelColumn_Click(object sender, RoutedEventArgs e)
        {
            // Looks up the first row whose Word equals the selected item's text; since adds reject
            // duplicate words, that is the row shown. If feedBackRows has no row with that word,
            // the list box item stays in place.
            if (this.LstFdBk.SelectedIndex >= 0)
            {
                bool find = false;
                FeedBackRow row = null;
                foreach (FeedBackRow item in feedBackRows)
                {
                    if (item.Word == ((this.LstFdBk.SelectedItem as ListBoxItem).Content).ToString())
                    {
                        find = true;
                        row = item;
                        break;
                    }
                }
                if (find)
                {
                    feedBackRows.Remove(row);
                    this.LstFdBk.Items.Remove(this.LstFdBk.SelectedItem);
                }
            }
            else
            {
                txtInputTip.Text = "请选择右侧反馈字段列表选项以删除.";
                this.stpInputTip.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void CombDataType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stores the chosen label, then replaces it with its type code; GetDataType also
            // resets the condition controls. A label not handled by the switch gives an empty
            // code.
            GetedDataType = ((this.CombDataType.SelectedItem as ComboBoxItem).Content).ToString();
            GetedDataType = GetDataType(GetedDataType);
        }

        /// <summary>
        /// First resets to the text-box layout, unchecks and enables activation, and restores the
        /// operator set. Then, by label: the media and string types disable activation, int and
        /// double keep the text box, and boolean switches to the value combo with "=" alone.
        /// Because the boolean branch clears the operators, a later call rebuilds them with "="
        /// first, followed by "&gt;", "&lt;", "!=", "&gt;=", "&lt;=", "^".
        /// </summary>
        private string GetDataType(string DataType)
        {
            string result = string.Empty;
            this.CombConditionValue.Visibility = System.Windows.Visibility.Collapsed;
            this.TxtConditionValue.Visibility = System.Windows.Visibility.Visible;

            this.ChkActiveEvent.IsChecked = false;
            this.ChkActiveEvent.IsEnabled = true;
            GenerateCompareSymbols();
            switch (DataType)
            {
                case "多媒体":
                    result = "image";
                    this.ChkActiveEvent.IsChecked = false;
                    this.ChkActiveEvent.IsEnabled = false;
                    break;
                case "字符串":
                    result = "string";
                    this.ChkActiveEvent.IsChecked = false;
                    this.ChkActiveEvent.IsEnabled = false;
                    break;
                case "整型":
                    result = "int";
                    this.CombConditionValue.Visibility = System.Windows.Visibility.Collapsed;
                    this.TxtConditionValue.Visibility = System.Windows.Visibility.Visible;
                    break;
                case "双精度":
                    result = "double";
                    this.CombConditionValue.Visibility = System.Windows.Visibility.Collapsed;
                    this.TxtConditionValue.Visibility = System.Windows.Visibility.Visible;
                    break;
                case "布尔型":
                    result = "bool";
                    this.CombConditionValue.Visibility = System.Windows.Visibility.Visible;
                    this.TxtConditionValue.Visibility = System.Windows.Visibility.Collapsed;
                    this.CombOperSymbol.Items.Clear();
                    this.CombOperSymbol.Items.Add(new ComboBoxItem() { Content="="});
                    this.CombOperSymbol.SelectedIndex = -1;
                    break;
                default: break;
            }
            return result;

        }

        private void GenerateCompareSymbols()
        {
            // Appends each operator not already present, with its tooltip from the parallel array,
            // so repeated calls never duplicate an item; the selection is then cleared.
            for (int i = 0; i < Symbols.Length; i++)
            {
                 if (!BeAChildOfComb(Symbols[i], this.CombOperSymbol))
			    {
                     ComboBoxItem item=new ComboBoxItem();
                     item.Content = Symbols[i];
                     ToolTipService.SetToolTip(item, SysbolsTip[i]);
                     this.CombOperSymbol.Items.Add(item);
			    }
            }
            this.CombOperSymbol.SelectedIndex = -1;
        }

        /// <summary>
        /// Same linear scan as BeAChildOfList, applied to combo box items.
        /// </summary>
        private bool BeAChildOfComb(string name, ComboBox box)
        {
            bool result = false;
            foreach (ComboBoxItem item in box.Items)
            {
                if ((item.Content).ToString() == name)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Clears the form after a successful add and on load. Unchecking ChkActiveEvent raises
        /// Unchecked, which disables the condition inputs. Setting index 0 raises SelectionChanged
        /// only when the index actually changes.
        /// </summary>
        private void ResetUIState()
        {
            this.CombDataType.SelectedIndex = 0;
            this.TxtName.Text = "";
            this.ChkActiveEvent.IsChecked = false;
            this.CombFlowType.SelectedIndex = -1;
            this.TxtConditionName.Text = "";
            this.CombOperSymbol.SelectedIndex = -1;
            this.CombConditionValue.SelectedIndex = -1;
            this.TxtConditionValue.Text = "";
        }
    }
}
