/*
 * Second wizard page for a new patrol plan type: it lists the columns of the base table and lets
 * the user add or delete extra columns. On Loaded it asks the patrol WCF service for the columns
 * of WizardPageWords.NewMetaTypeBaseName and shows them in blue with Tag 0, marking them fixed.
 * Added columns are validated from the name, type, length, default and nullable inputs, appear in
 * green with Tag 1, and are kept in tableColumns. The type combo sets the SQL type stored in
 * GetedDataType and reconfigures the inputs, and Next hands tableColumns on through
 * WizardPageWords.NewTableColumns.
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
    /// <summary>
    /// 巡检计划新建向导第二步：添加表类型属性列
    /// </summary>
    public partial class StepCreateType : ContentPane
    {
        public StepCreateType()
        {
            InitializeComponent();

            this.Title = "第二步";
            this.Instructions = "计划属性列添加";

            // Handlers are attached in Loaded rather than here because Loaded can fire again when
            // the page is shown again.
            this.Loaded += new RoutedEventHandler(StepCreateType_Loaded);
        }

        void StepCreateType_Loaded(object sender, RoutedEventArgs e)
        {
            // Each load fetches the base columns again; the completion handler clears the list
            // first, so earlier blue entries are not doubled.
            BindColumnsToList(WizardPageWords.NewMetaTypeBaseName);
            // Removing before adding leaves exactly one subscription per event however many times
            // Loaded runs; otherwise a single click would add a column or move on more than once.
            CombDataType.SelectionChanged -= new SelectionChangedEventHandler(CombDataType_SelectionChanged);
            BtnAddColumn.Click -= new RoutedEventHandler(BtnAddColumn_Click);
            BtnDelColumn.Click -= new RoutedEventHandler(BtnDelColumn_Click);
            CombDataType.SelectionChanged += new SelectionChangedEventHandler(CombDataType_SelectionChanged);
            BtnAddColumn.Click += new RoutedEventHandler(BtnAddColumn_Click);
            BtnDelColumn.Click += new RoutedEventHandler(BtnDelColumn_Click);

            ButtonNext.Click -= new RoutedEventHandler(ButtonNextCreateType_Click);
            ButtonNext.Click += new RoutedEventHandler(ButtonNextCreateType_Click);
        }

        /// <summary>
        /// SQL type for the next added column; it is "varchar" until a type is picked and keeps its
        /// last value when the combo is cleared.
        /// </summary>
        private string GetedDataType = "varchar";
        private List<K9PatrolManage.PatrolServices.TableColumn> existedColumns = new List<K9PatrolManage.PatrolServices.TableColumn>();
        /// <summary>
        /// User-added columns only; base-table columns live solely as blue list items.
        /// </summary>
        private List<TableColumn> tableColumns = new List<TableColumn>();
        private void BindColumnsToList(string tablename)
        {
            // Service address is the session's patrol server URL with "/PatrolService.svc"
            // appended.
            PatrolServices.PatrolServiceClient client = WcfServiceClientFactory<K9PatrolManage.PatrolServices.PatrolServiceClient, K9PatrolManage.PatrolServices.IPatrolService>.CreateServiceClient(new Uri(Session.PatrolServerURL + @"/PatrolService.svc"));
            client.GetTableColumnsAsync(tablename);
            // The result arrives in patrolService_GetBaseTableColumnCompleted, which fills
            // lstExistedColumns.
            client.GetTableColumnsCompleted += new EventHandler<GetTableColumnsCompletedEventArgs>(patrolService_GetBaseTableColumnCompleted);
        }

        protected override void OnActivating()
        {
            // Enables Next again each time this page becomes the active one.
            this.ButtonNext.IsEnabled = true;
        }

        /// <summary>
        /// 当前表的字段列表获取完成
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">传出参数</param>
        void patrolService_GetBaseTableColumnCompleted(object sender, GetTableColumnsCompletedEventArgs e)
        {
            // Clearing comes first, so a failed or empty reply leaves the list empty.
            this.lstExistedColumns.Items.Clear();
            // Any exception while reading the reply or filling the list ends in the
            // service-configuration tip; a non-success result or zero columns leaves the list
            // empty and shows nothing.
            try
            {
                if (e.Result == ErrorMsg.Success && e.Columns.Count > 0)
                {
                    existedColumns = e.Columns;
                    e.Columns.ForEach((s) =>
                        {
                            // Skips names already listed, so a repeated column name from the
                            // service shows only once.
                            if (!BeAChildOfList(s.Name))
                            {
                                ListBoxItem boxItem = new ListBoxItem();
                                boxItem.Content = s.Name;
                                // Tag 0 marks a fixed base column; BtnDelColumn_Click refuses to
                                // delete any item whose Tag is not above 0.
                                boxItem.Tag = 0;
                                boxItem.Foreground = new SolidColorBrush(Colors.Blue);
                                this.lstExistedColumns.Items.Add(boxItem);
                            }
                        });
                }
            }
            catch
            {
                this.txtInputTip.Text = "属性列获取失败，请检查服务配置!";
                this.stpInputTip.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 数据库表字段中某一个字段是否已经被绑定到用户界面的字段列表控件上
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool BeAChildOfList(string name)
        {
            bool result = false;
            // Compares the item text with exact, case-sensitive equality; on an empty list it
            // returns false.
            foreach (ListBoxItem item in this.lstExistedColumns.Items)
            {
                if (item.Content.ToString() == name)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        private void ButtonNextCreateType_Click(object sender, RoutedEventArgs e)
        {
            // Passes the same list instance rather than a copy, so later changes on this page
            // still show through WizardPageWords.NewTableColumns.
            WizardPageWords.NewTableColumns = tableColumns;
        }

        /// <summary>
        /// 添加事关列按钮单击事件处理函数
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">传出参数</param>
        private void BtnAddColumn_Click(object sender, RoutedEventArgs e)
        {
            TableColumn column = new TableColumn();
            // The column built on the line above is replaced; GenerateNewColumn sets it to null
            // after showing its own tip when the input is invalid.
            GenerateNewColumn(out column);
            if (column == null || String.IsNullOrEmpty(column.Name))
            {
                // Invalid input leaves the input controls untouched, so the user can correct them.
                return;
            }

            // Duplicates are found among the listed base-table columns and tableColumns, by exact,
            // case-sensitive name.
            bool ifExist = BeAChildOfList(column.Name);
            foreach (TableColumn item in tableColumns)
            {
                if (item.Name == column.Name)
                {
                    ifExist = true;
                    break;
                }
            }
            if (!ifExist)
            {
                tableColumns.Add(column);
                ListBoxItem listItem = new ListBoxItem();
                listItem.Content = column.Name;
                // Tag 1 and green mark a user column, the only kind BtnDelColumn_Click removes;
                // the tooltip shows the TableColumn object itself.
                listItem.Tag = 1;
                listItem.Foreground = new SolidColorBrush(Colors.Green);
                ToolTipService.SetToolTip(listItem, column);
                this.lstExistedColumns.Items.Add(listItem);
                this.txtInputTip.Text = "添加属性列“" + column.Name + "”.";
                this.stpInputTip.Visibility = Visibility.Visible;
            }
            else
            {
                this.txtInputTip.Text = "属性列“" + column.Name + "”已存在.";
                this.stpInputTip.Visibility = Visibility.Visible;
            }

            // Inputs are cleared both after an add and after a duplicate, but not after invalid
            // input.
            ResetInputControls();
        }

        /// <summary>
        /// 通过用户输入构造新的表字段
        /// </summary>
        /// <param name="column">表字段</param>
        private void GenerateNewColumn(out TableColumn column)
        {
            // Starts from an empty column and fills Name, CanBeNull and DataType, then Length and
            // DefaultValue according to GetedDataType; any failed check shows a tip and sets
            // column to null.
            column = new TableColumn();
            if (string.IsNullOrEmpty(this.TxtName.Text.Trim()))
            {
                this.txtInputTip.Text = "请输入列名称.";
                this.stpInputTip.Visibility = Visibility.Visible;
                column = null;
            }
            else
            {
                column.Name = this.TxtName.Text.Trim();
                // An unchecked or indeterminate (null) box gives false.
                column.CanBeNull = Convert.ToBoolean(this.ChkCanBeNull.IsChecked);
                column.DataType = GetedDataType;
                switch (column.DataType)
                {
                    case "varchar":
                        // TryParse sets n to 0 on failure, so the 50 never survives; the length
                        // must parse as a positive integer.
                        int n = 50;
                        if (int.TryParse(this.TxtLength.Text.Trim(), out n) && n > 0)
                        {
                            // E.g. "20" gives Length "(20)"; the default text is stored as typed,
                            // even when empty.
                            column.Length = "(" + n + ")";
                            column.DefaultValue = this.TxtDefaultValue.Text.Trim();
                        }
                        else
                        {
                            this.txtInputTip.Text = "请输入大于0的整数以设置字符串长度.";
                            this.stpInputTip.Visibility = Visibility.Visible;
                            column = null;
                        }
                        break;
                    case "decimal":
                        int nZhengshu = 0;
                        int nXiaoshu = 0;
                        // Needs exactly two comma-separated integers; "10,3" passes, while "10",
                        // "10,3,1" or "a,3" fail. Sign and relative size of the two numbers are
                        // not checked.
                        if (this.TxtLength.Text.Trim().Split(',').Length == 2
                            && int.TryParse(this.TxtLength.Text.Trim().Split(',')[0], out nZhengshu)
                            && int.TryParse(this.TxtLength.Text.Trim().Split(',')[1], out nXiaoshu))
                        {
                            // Length keeps the trimmed text as typed, so "10,3" becomes "(10,3)".
                            column.Length = "(" + this.TxtLength.Text.Trim() + ")";
                            double defaultValue = 0d;
                            // Because of short-circuit order, the default text is parsed only when
                            // the column is not nullable; a nullable column gets DefaultValue "0"
                            // whatever was typed.
                            if (!Convert.ToBoolean(this.ChkCanBeNull.IsChecked) && !double.TryParse(this.TxtDefaultValue.Text.Trim(), out defaultValue))
                            {
                                this.txtInputTip.Text = "双精度值默认值设置错误，请输入带小数点数字以设置默认值.";
                                this.stpInputTip.Visibility = Visibility.Visible;
                                column = null;
                                // Leaving here has the same effect as the break below, since
                                // nothing follows the switch.
                                return;
                            }
                            column.DefaultValue = defaultValue.ToString();
                        }
                        else
                        {
                            this.txtInputTip.Text = "双精度值长度设置错误，请输入以英文逗号分隔的两个整数.";
                            this.stpInputTip.Visibility = Visibility.Visible;
                            column = null;
                        }
                        break;
                    case "int":
                        column.Length = "";
                        int defaultValueNum = 0;
                        // Same order as for decimal: a nullable column skips parsing and gets "0",
                        // while a non-nullable one needs an integer, e.g. "15" gives "15".
                        if (Convert.ToBoolean(this.ChkCanBeNull.IsChecked) || int.TryParse(this.TxtDefaultValue.Text.Trim(), out defaultValueNum))
                        {
                            column.DefaultValue = defaultValueNum.ToString();
                        }
                        else
                        {
                            this.txtInputTip.Text = "整数默认值设置错误，请输入一个整数以设置默认值.";
                            this.stpInputTip.Visibility = Visibility.Visible;
                            column = null;
                        }
                        break;
                    case "smallint":
                        column.Length = "";
                        // The yes/no default must be chosen even for a nullable column.
                        if (this.CombBoolDefaultValue.SelectedIndex < 0)
                        {
                            this.txtInputTip.Text = "布尔型默认值设置错误，请选择“是”或“否”以设置默认值.";
                            this.stpInputTip.Visibility = Visibility.Visible;
                            column = null;
                            break;
                        }
                        // The stored default is the Tag of the chosen ComboBoxItem, not its
                        // visible text.
                        column.DefaultValue = (this.CombBoolDefaultValue.SelectedItem as ComboBoxItem).Tag.ToString();
                        break;
                    // Reached for "image", "text", and the empty type that GetDataType returns for
                    // an unknown label; all get empty Length and DefaultValue.
                    default:
                        column.Length = "";
                        column.DefaultValue = "";
                        break;
                }
            }
        }

        /// <summary>
        /// 删除字段列按钮单击事件处理函数
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">传出参数</param>
        private void BtnDelColumn_Click(object sender, RoutedEventArgs e)
        {
            if (this.lstExistedColumns.SelectedIndex >= 0)
            {
                ListBoxItem listItem = this.lstExistedColumns.SelectedItem as ListBoxItem;
                // Only user columns (Tag 1) are deletable; fixed base columns (Tag 0) get a
                // refusal tip.
                if (Convert.ToInt32(listItem.Tag) > 0)
                {
                    this.txtInputTip.Text = "删除属性列“" + listItem.Content.ToString() + "”.";
                    this.stpInputTip.Visibility = Visibility.Visible;

                    // The list item and the matching entry in tableColumns are removed together so
                    // Next passes exactly what the list shows.
                    this.lstExistedColumns.Items.Remove(listItem);
                    foreach (TableColumn item in tableColumns)
                    {
                        if (item.Name == listItem.Content.ToString())
                        {
                            tableColumns.Remove(item);
                            // Stopping at the first match is needed because removing from a List
                            // during foreach makes the next step of the loop throw.
                            break;
                        }
                    }
                }
                else
                {
                    this.txtInputTip.Text = "巡检属性列，不可删除.";
                    this.stpInputTip.Visibility = Visibility.Visible;
                }
            }
            else
            {
                this.txtInputTip.Text = "请选择绿色非预设属性列进行删除.";
                this.stpInputTip.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 字段数据类型改变事件
        /// </summary>
        /// <param name="sender">调用者</param>
        /// <param name="e">传出参数</param>
        private void CombDataType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem selectedItem = this.CombDataType.SelectedItem as ComboBoxItem;
            // Null when nothing is selected, for example after ResetInputControls sets
            // SelectedIndex to -1; the return then keeps the previous GetedDataType.
            if (selectedItem == null)
            {
                return;
            }
            GetedDataType = selectedItem.Content.ToString();
            // The display label is replaced by the SQL type name that GetDataType maps it to.
            GetedDataType = GetDataType(GetedDataType);
        }

        /// <summary>
        /// 通过用户输入修改控件状态
        /// </summary>
        /// <param name="DataType">字段用户自定义数据类型</param>
        /// <returns>返回字段数据类型</returns>
        private string GetDataType(string DataType)
        {
            string ReturnDataType = string.Empty;
            // Every type change ticks nullable again, before the label is even matched.
            this.ChkCanBeNull.IsChecked = true;
            // Maps each display label to a SQL type and sets which inputs are usable: string and
            // decimal enable the length box, integer, boolean, image and text disable it, boolean
            // shows the yes/no combo instead of the default box, and image and text disable the
            // default box.
            switch (DataType)
            {
                case "字符串":
                    this.TxtDefaultValue.Visibility = Visibility.Visible;
                    this.TxtDefaultValue.IsEnabled = true;
                    this.CombBoolDefaultValue.Visibility = Visibility.Collapsed;
                    this.TxtLength.Text = "";
                    this.TxtLength.IsEnabled = true;
                    this.txtInputTip.Text = "";
                    this.stpInputTip.Visibility = Visibility.Collapsed;
                    ReturnDataType = "varchar";
                    break;
                case "整型":
                    this.TxtDefaultValue.Visibility = Visibility.Visible;
                    this.TxtDefaultValue.IsEnabled = true;
                    this.CombBoolDefaultValue.Visibility = Visibility.Collapsed;
                    this.TxtLength.Text = "";
                    this.TxtLength.IsEnabled = false;
                    this.txtInputTip.Text = "";
                    this.stpInputTip.Visibility = Visibility.Collapsed;
                    ReturnDataType = "int";
                    break;
                case "双精度":
                    this.TxtDefaultValue.Visibility = Visibility.Visible;
                    this.TxtDefaultValue.IsEnabled = true;
                    this.CombBoolDefaultValue.Visibility = Visibility.Collapsed;
                    this.TxtLength.IsEnabled = true;
                    // Prefills a valid decimal length so the two-integer check in
                    // GenerateNewColumn passes without typing.
                    this.TxtLength.Text = "10,3";
                    this.txtInputTip.Text = "10,3意为总长度为10，小数位占3位的双精度型数据.";
                    this.stpInputTip.Visibility = Visibility.Visible;
                    ReturnDataType = "decimal";
                    break;
                case "布尔型":
                    this.TxtDefaultValue.Visibility = Visibility.Collapsed;
                    this.CombBoolDefaultValue.Visibility = Visibility.Visible;
                    this.TxtLength.Text = "";
                    this.TxtLength.IsEnabled = false;
                    this.txtInputTip.Text = "";
                    this.stpInputTip.Visibility = Visibility.Collapsed;
                    ReturnDataType = "smallint";
                    break;
                case "多媒体":
                    this.TxtDefaultValue.IsEnabled = false;
                    this.CombBoolDefaultValue.Visibility = Visibility.Collapsed;
                    this.TxtLength.Text = "";
                    this.TxtLength.IsEnabled = false;
                    this.TxtDefaultValue.Visibility = Visibility.Visible;
                    this.txtInputTip.Text = "";
                    this.stpInputTip.Visibility = Visibility.Collapsed;
                    ReturnDataType = "image";
                    break;
                case "文本型":
                    this.TxtDefaultValue.IsEnabled = false;
                    this.CombBoolDefaultValue.Visibility = Visibility.Collapsed;
                    this.TxtLength.Text = "";
                    this.TxtLength.IsEnabled = false;
                    this.TxtDefaultValue.Visibility = Visibility.Visible;
                    this.txtInputTip.Text = "";
                    this.stpInputTip.Visibility = Visibility.Collapsed;
                    ReturnDataType = "text";
                    break;
                // An unknown label changes no control other than the nullable box and returns an
                // empty string, which GenerateNewColumn handles through its default case.
                default:
                    break;

            }
            return ReturnDataType;
        }

        /// <summary>
        /// 恢复初始用户输入状态
        /// </summary>
        private void ResetInputControls()
        {
            // Restores the empty input state after an add attempt; GetedDataType is left as it is,
            // since the cleared combo makes its handler return early.
            this.TxtName.Text = "";
            this.CombDataType.SelectedIndex = -1;
            this.TxtLength.Text = "";
            this.TxtDefaultValue.Text = "";
            this.TxtDefaultValue.Visibility = Visibility.Visible;
            this.CombBoolDefaultValue.Visibility = Visibility.Collapsed;
            this.CombBoolDefaultValue.SelectedIndex = -1;
            this.ChkCanBeNull.IsChecked = true;
        }
    }
}
