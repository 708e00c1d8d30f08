/*
 * Final page of the patrol-plan creation wizard: it reads the choices that earlier pages left in
 * the shared static WizardPageWords state, shows them as a summary, and on Execute sends them to
 * the patrol WCF service's ExecuteCreateProcess call. The completion handler reports the result
 * and, once the message box is closed, clears that shared state and hides the action buttons, so
 * the wizard must be filled in again before another run. A second path asks the service for the
 * database type and, on success, joins SQL Server script text from four generators into
 * SQLSentenceString and enables Execute. The generators build statements by string concatenation,
 * escaping literals and bracketed names with two small helpers; for any type other than SQLSERVER
 * the table, plan-row and feedback generators give empty text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using C1.Silverlight;
using MapGISClientControl;
using System.ServiceModel;
using SessionManage;
using K9PatrolManage.PatrolServices;

namespace K9PatrolManage
{
    public partial class StepCompType : ContentPane
    {
        #region 构造函数
        public StepCompType()
        {
            InitializeComponent();

            // Setup is done on Loaded so the summary shows WizardPageWords as it stands when the
            // page is shown, and is rebuilt each time it loads.
            this.Loaded += new RoutedEventHandler(StepCompType_Loaded);
        }

        #endregion

        #region 字段

        /// <summary>
        /// 数据库类型
        /// </summary>
        private string DataBaseType = "SQLSERVER";

        /// <summary>
        /// 用于导出为执行SQL脚本的字符串
        /// </summary>
        private string SQLSentenceString = "";

        #endregion

        void StepCompType_Loaded(object sender, RoutedEventArgs e)
        {
            // Next stays disabled on this page; OnActivating does the same each time the page is
            // activated.
            this.ButtonNext.IsEnabled = false;

            StringBuilder tempBuilder = new StringBuilder();
            tempBuilder.Append("计划名称:");
            tempBuilder.Append("\t" + WizardPageWords.NewMetaTypeName + "\n\n");
            tempBuilder.Append("详情预设:\n");
            // Items are appended with no separator, so each item's own string form must carry any
            // line break; a null or empty list leaves this empty and the placeholder text is
            // written instead.
            string Columntemp = "";
            if (WizardPageWords.PreparedTableColumns != null &&
                WizardPageWords.PreparedTableColumns.Count > 0)
                WizardPageWords.PreparedTableColumns.ForEach(co => { Columntemp += co; });
            tempBuilder.Append((!string.IsNullOrEmpty(Columntemp) ? Columntemp : "无!") + "\n\n");
            tempBuilder.Append("反馈字段:\n");
            string fb = "";
            if (WizardPageWords.NewFeedBackRows != null &&
                WizardPageWords.NewFeedBackRows.Count > 0)
                WizardPageWords.NewFeedBackRows.ForEach(row => { fb += row; });
            tempBuilder.Append((!string.IsNullOrEmpty(fb) ? fb : "无!") + "\n\n");

            // Unlike the two lists above, each event link adds only its Word followed by a
            // newline, so words A and B give two lines.
            string evtemp = "";
            tempBuilder.Append("事件关联附属字段：\n");
            evtemp = "";
            if (WizardPageWords.EventLinkWords != null && WizardPageWords.EventLinkWords.Count > 0)
                WizardPageWords.EventLinkWords.ForEach(ev => { evtemp = evtemp + ev.Word + "\n"; });
            tempBuilder.Append((!string.IsNullOrEmpty(evtemp) ? evtemp : "无!") + "\n\n");

            tempBuilder.Append("确认信息，请点击“执行”完成计划创建!\n");

            // This summary is replaced after a run by the text the completion handler writes.
            this.tbkResult.Text = tempBuilder.ToString();

            // Each handler is removed before it is added so that loading the page more than once
            // leaves exactly one subscription per button; without the removal a second load would
            // make one click run the handler twice.
            this.ButtonBack.Click -= new RoutedEventHandler(ButtonBackCompType_Click);
            this.ButtonBack.Click += new RoutedEventHandler(ButtonBackCompType_Click);
            this.BtnExcuteSQL.Click -= new RoutedEventHandler(BtnExcuteSQL_Click);
            this.BtnExportSQL.Click -= new RoutedEventHandler(BtnExportSQL_Click);
            this.BtnExcuteSQL.Click += new RoutedEventHandler(BtnExcuteSQL_Click);
            this.BtnExportSQL.Click += new RoutedEventHandler(BtnExportSQL_Click);
            // Export is disabled and hidden each time the page loads; the completion handler hides
            // it again after a run.
            this.BtnExportSQL.IsEnabled = false;
            this.BtnExportSQL.Visibility = Visibility.Collapsed;

        }


        /// <summary>
        /// 导出SQL脚本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExportSQL_Click(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// 执行WCF服务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExcuteSQL_Click(object sender, RoutedEventArgs e)
        {
            // Back is hidden while the call is in flight so the user cannot change wizard pages
            // mid-request; the completion handler shows it again only when the call itself fails.
            this.ButtonBack.Visibility = Visibility.Collapsed;
            // A fresh client is built per click from the session's server address plus the service
            // file name.
            PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(
        new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
            // Event link words are already service types and are passed as they are, possibly
            // null; feedback rows and table columns are client-side types and are converted one by
            // one below.
            List<PatrolServices.EventLinkWord> eventLinkWords = WizardPageWords.EventLinkWords;
            List<PatrolServices.FeedBackRow> feedBacks = new List<PatrolServices.FeedBackRow>();
            List<PatrolServices.TableColumn> tableColumns = new List<PatrolServices.TableColumn>();

            // A null or empty source leaves these lists empty but not null, so the service always
            // receives a list for feedback and columns.
            if (WizardPageWords.NewFeedBackRows != null &&
                WizardPageWords.NewFeedBackRows.Count > 0)
                WizardPageWords.NewFeedBackRows.ForEach(
                    row =>
                    {
                        feedBacks.Add(FeedBackRow.ConvertToServer(row));
                    });
            if (WizardPageWords.PreparedTableColumns != null &&
                WizardPageWords.PreparedTableColumns.Count > 0)
                WizardPageWords.PreparedTableColumns.ForEach(column =>
                {
                    tableColumns.Add(TableColumn.ConvertToServer(column));
                });

            // Arguments are positional and must match the service operation's parameter order, as
            // the numbered comments record; swapping two string arguments would still compile but
            // create a wrong plan.
            patrolService.ExecuteCreateProcessAsync(
                //0新巡检计划名称
                WizardPageWords.NewMetaTypeName,
                //1父类巡检计划
                WizardPageWords.NewMetaTypeBaseName,
                //2新计划区域类型[点范围,线范围，区范围]
                WizardPageWords.NewMetaTypeAreaType,
                //3新巡检计划设备类型[线，点，区，空]
                WizardPageWords.EquipmentName,
                //4新巡检计划设备图层ID
                WizardPageWords.EquipmentLayerID,
                //5是否有子类
                WizardPageWords.IsNewMetaTypeHasChildren,
                //6是否有反馈
                WizardPageWords.IsNewMetaTypeNeedFeedBack,
                //7关联事件字段列表
                eventLinkWords,
                //8反馈字段列表
                feedBacks,
                //9预设字段列表
                tableColumns


                );
            // Each click subscribes on its own new client, so one handler runs per request.
            patrolService.ExecuteCreateProcessCompleted += new EventHandler<PatrolServices.ExecuteCreateProcessCompletedEventArgs>(patrolService_ExecuteCreateProcessCompleted);
        }
        /// <summary>
        /// 执行结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void patrolService_ExecuteCreateProcessCompleted(object sender, PatrolServices.ExecuteCreateProcessCompletedEventArgs e)
        {
            // A call error is shown, and Back comes back so the user can go back or run again;
            // the wizard state is kept.
            if (e.Error != null)
            {
                C1.Silverlight.C1MessageBox.Show(e.Error.Message);
                this.tbkResult.Text = "计划创建向导执行失败，请重试！";
                this.ButtonBack.Visibility = Visibility.Visible;
                return;
            }
            try
            {
                // Only ErrorMsg.Success counts as success; any other value gets the generic
                // failure text. The plan name is read here, before the shared state is cleared
                // below.
                string message = e.Result == ErrorMsg.Success ? "创建成功：“" + WizardPageWords.NewMetaTypeName + "”！" : "创建失败！";
                // The work that follows runs in the callback passed to the message box, after the
                // user closes it, so the summary and the reset happen only then.
                C1.Silverlight.C1MessageBox.Show(message, "创建结果", C1MessageBoxButton.OK, C1MessageBoxIcon.Information,
                    r =>
                    {
                        if (e.Result == ErrorMsg.Success)
                        {
                            // This summary reads WizardPageWords, so it must run before the reset
                            // below; moving the reset earlier would show empty names and no
                            // feedback. Feedback is reported from whether NewFeedBackRows has
                            // items, not from IsNewMetaTypeNeedFeedBack.
                            this.tbkResult.Text = "新巡检类型名称：" + WizardPageWords.NewMetaTypeName + "\n" + "父类型：" + WizardPageWords.NewMetaTypeBaseName + "\n" + "是否可执行：" + (WizardPageWords.IsNewMetaTypeHasChildren ? "有子类，不可执行\n" : "无子类，可以执行\n") + "是否可反馈：" + ((WizardPageWords.NewFeedBackRows != null && WizardPageWords.NewFeedBackRows.Count > 0) ? "是\n" : "否\n");
                        }
                        else
                        {
                            this.tbkResult.Text = "计划创建向导执行失败，请重试！";
                        }

                        // Every wizard field is cleared after both a success and a failure result,
                        // so a retry after a failed result needs the earlier pages filled in
                        // again; the call-error path above instead keeps the state.
                        WizardPageWords.EquipmentLayerID = 0;
                        WizardPageWords.EquipmentName = "";

                        WizardPageWords.EventLinkWords = null;
                        WizardPageWords.IsNewMetaTypeHasChildren = false;
                        WizardPageWords.IsNewMetaTypeNeedFeedBack = false;
                        WizardPageWords.IsNewMetaTypeGroupFeedBack = false;
                        WizardPageWords.GroupNames = null;
                        WizardPageWords.NewEventWordRows = null;
                        WizardPageWords.NewFeedBackRows = null;
                        WizardPageWords.NewMetaTypeAreaType = "";
                        WizardPageWords.NewMetaTypeBaseName = "";
                        WizardPageWords.NewMetaTypeName = "";
                        WizardPageWords.NewTableColumns = null;
                        WizardPageWords.PreparedTableColumns = null;

                        // Execute is disabled and hidden so the same page cannot send a second
                        // request with the now-empty state.
                        this.BtnExcuteSQL.IsEnabled = false;
                        //隐藏按钮
                        this.BtnExcuteSQL.Visibility = Visibility.Collapsed;
                        this.BtnExportSQL.IsEnabled = false;
                        this.BtnExportSQL.Visibility = Visibility.Collapsed;
                    });
            }
            catch
            { }
        }


        /// <summary>
        /// 返回时取消按钮恢复为“取消”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ButtonBackCompType_Click(object sender, RoutedEventArgs e)
        {
            // Sets the caption back to Cancel, undoing the Close label that OnActivating puts on
            // this button.
            if (this.ButtonBack != null)
                this.ButtonCancel.Content = "取消";
        }

        /// <summary>
        ///  服务，获取数据库类型
        /// </summary>
        private void GetDataBaseType()
        {
            // Uses the same address scheme as the Execute call; the answer arrives in
            // patrolService_GetDataBaseTypeCompleted.
            PatrolServiceClient patrolService = WcfServiceClientFactory<PatrolServiceClient, IPatrolService>.CreateServiceClient(
                new Uri(Session.PatrolServerURL + "/PatrolService.svc"));
            patrolService.GetDataBaseTypeAsync();
            patrolService.GetDataBaseTypeCompleted +=new EventHandler<PatrolServices.GetDataBaseTypeCompletedEventArgs>(patrolService_GetDataBaseTypeCompleted);
        }

        /// <summary>
        ///  服务，获取数据库类型
        /// </summary>
        void patrolService_GetDataBaseTypeCompleted(object sender, PatrolServices.GetDataBaseTypeCompletedEventArgs e)
        {
            try
            {
                // If the call failed, reading e.Result throws and the empty catch below absorbs
                // it, so neither the script nor the tip is set and Execute keeps its state.
                if (e.Result == ErrorMsg.Success)
                {
                    // The type is stored before the generators run because three of them switch on
                    // DataBaseType.
                    DataBaseType = e.DataBaseType;
                    //可以导出
                    StringBuilder temp = new StringBuilder();
                    // Order matters when the script runs: the new table is created first, then its
                    // plan row, feedback words and event links. Each generator catches its own
                    // exceptions, so one failing part does not stop the others.
                    temp.Append(this.GenerateNewTableSQL());
                    temp.Append(this.GenerateRowMTSQL());
                    temp.Append(this.GenerateFeedBackSQL());
                    temp.Append(this.GenerateEventLinkWordsSQL());
                    SQLSentenceString = temp.ToString();
                    // Execute is enabled only on this success path; the Loaded handler does not
                    // turn it on.
                    this.BtnExcuteSQL.IsEnabled = true;
                }
                else
                {
                    // The failure text goes into the input-tip panel, which is made visible here.
                    txtInputTip.Text = "数据库类型获取失败，请检查服务配置!";
                    stpInputTip.Visibility = Visibility.Visible;
                    return;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            // Doubles single quotes so a value can sit inside a quoted literal, e.g. O'Neil
            // becomes O''Neil; null becomes an empty string and non-strings use ToString.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 转义方括号内的SQL对象名
        /// </summary>
        private static string EscapeSqlName(string name)
        {
            // Doubles closing brackets so a name can sit inside [...], e.g. a]b becomes a]]b; an
            // opening bracket needs no change.
            return name == null ? "" : name.Replace("]", "]]");
        }

        /// <summary>
        /// 服务，创建新表脚本生成
        /// </summary>
        /// <returns></returns>
        private string GenerateNewTableSQL()
        {
            string temp = string.Empty;
            try
            {
                switch (this.DataBaseType)
                {
                    case "SQLSERVER":
                        // Drops any existing user table of the new name first, because SELECT INTO
                        // fails on an existing table. Inside OBJECT_ID the name sits in brackets
                        // inside a quoted literal, so it is escaped for both, brackets first: x]'y
                        // becomes x]]''y.
                        temp = "IF  EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].["
                            + EscapeSqlLiteral(EscapeSqlName(WizardPageWords.NewMetaTypeName)) + "]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1) \n DROP TABLE [dbo].["
                            + EscapeSqlName(WizardPageWords.NewMetaTypeName) + "];\n";
                        // SELECT INTO creates the new table with the base table's columns and
                        // copies its rows, so the base name must be an existing table.
                        temp = temp + "SELECT * INTO [" + EscapeSqlName(WizardPageWords.NewMetaTypeName) + "] FROM [" + EscapeSqlName(WizardPageWords.NewMetaTypeBaseName) + "];\n";

                        StringBuilder tempBiulder = new StringBuilder();
                        if (WizardPageWords.PreparedTableColumns != null && WizardPageWords.PreparedTableColumns.Count > 0)
                        {
                            WizardPageWords.PreparedTableColumns.ForEach(column =>
                                {
                                    // One ALTER TABLE ... add per prepared column, each clause
                                    // already ending in a semicolon and newline from
                                    // GetColumnDBProperty.
                                    tempBiulder.Append("alter table [" + EscapeSqlName(WizardPageWords.NewMetaTypeName) + "] add " + this.GetColumnDBProperty(column));
                                });
                            temp = temp + tempBiulder.ToString();
                        }
                        break;
                    // No Oracle script is produced; temp stays empty.
                    case "ORACLE":
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // Any exception drops the whole table script, including parts already built.
                temp = "";
            }
            return temp;
        }

        /// <summary>
        /// 服务，根据字段类型及字段属性得到创建语句
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private string GetColumnDBProperty(TableColumn column)
        {
            string temp = string.Empty;
            try
            {
                // Joins name, type, length, nullability and default with spaces, writing Name,
                // DataType and Length as given. Only a varchar default is quoted and escaped;
                // other defaults go raw inside the double parentheses. Example: Name Note,
                // DataType varchar, CanBeNull false, DefaultValue a'b gives a NOT NULL clause
                // followed by DEFAULT (('a''b'));. An empty default ends the clause with just the
                // semicolon.
                temp = temp + column.Name + " " +
                    column.DataType + " " +
                    column.Length + " " +
                    (column.CanBeNull ? " NULL " : " NOT NULL ") +
                    (string.IsNullOrEmpty(column.DefaultValue) ? ";\n" :
                    (column.DataType == "varchar" ? "DEFAULT (('" + EscapeSqlLiteral(column.DefaultValue) + "'));\n" : "DEFAULT ((" + column.DefaultValue + "));\n"));
            }
            catch
            {
                // An exception, such as from a null column, yields an empty clause.
                temp = "";
            }
            return temp;
        }

        /// <summary>
        /// 服务，写入巡检计划表脚本生成
        /// </summary>
        /// <returns></returns>
        private string GenerateRowMTSQL()
        {
            string temp = string.Empty;
            try
            {
                switch (this.DataBaseType)
                {
                    case "SQLSERVER":
                        // Deleting any earlier row for this plan name first means a re-run
                        // replaces the PTMTTBL row rather than adding a second one.
                        temp = "DELETE FROM PTMTTBL WHERE 计划表名='" + EscapeSqlLiteral(WizardPageWords.NewMetaTypeName) + "';\n";
                        // The new name fills both the table-name and alias columns, and a base of
                        // PatrolPieceModel is replaced by the name from ReplaceMetaTypeBaseName.
                        // Flags become 1 or 0, the layer ID is written unquoted as a number, and
                        // db, owner and user get empty strings. Example: no children, feedback
                        // needed, layer 3 gives ...,0,'equipment',3,'area',1,'','','').
                        temp = temp + "INSERT INTO PTMTTBL (计划表名,计划别名,父类表名,有无子类,设备类型,设备图层,区域类型,是否需反馈,db,owner,[user]) VALUES('"
                            + EscapeSqlLiteral(WizardPageWords.NewMetaTypeName) + "','" + EscapeSqlLiteral(WizardPageWords.NewMetaTypeName) + "','"
                            + EscapeSqlLiteral(WizardPageWords.NewMetaTypeBaseName == "PatrolPieceModel" ? ReplaceMetaTypeBaseName() : WizardPageWords.NewMetaTypeBaseName) + "',"
                            + (WizardPageWords.IsNewMetaTypeHasChildren ? 1 : 0) + ",'" + EscapeSqlLiteral(WizardPageWords.EquipmentName) + "'," + WizardPageWords.EquipmentLayerID + ",'"
                            + EscapeSqlLiteral(WizardPageWords.NewMetaTypeAreaType) + "'," + (WizardPageWords.IsNewMetaTypeNeedFeedBack ? 1 : 0) + ",'','','');\n";
                        break;
                    case "ORACLE":

                        break;
                    default:
                        break;
                }
            }
            catch
            { }
            return temp;
        }

        /// <summary>
        /// 父类不为巡检片区模型（PatrolPieceModel）,父类按区域类型返回按区域类型返回类型为（点范围）、为巡检线模型（线范围）、面模型（区范围）
        /// </summary>
        private string ReplaceMetaTypeBaseName()
        {
            // Returns the area type only when it is one of the three range names, e.g. 线范围 returns
            // 线范围; any other value, empty included, returns an empty string, which the plan row
            // then stores as its base name.
            string Base = "";
            if (WizardPageWords.NewMetaTypeAreaType == "点范围")
            {
                Base = "点范围";
            }
            if (WizardPageWords.NewMetaTypeAreaType == "线范围")
            {
                Base = "线范围";
            }
            if (WizardPageWords.NewMetaTypeAreaType == "区范围")
            {
                Base = "区范围";
            }
            return Base;
        }

        /// <summary>
        /// 服务，写入反馈字段脚本生成
        /// </summary>
        /// <returns></returns>
        private string GenerateFeedBackSQL()
        {
            string temp = string.Empty;
            try
            {
                switch (this.DataBaseType)
                {
                    case "SQLSERVER":
                        // With no feedback rows the whole part is empty, DELETE included.
                        if (WizardPageWords.NewFeedBackRows != null && WizardPageWords.NewFeedBackRows.Count > 0)
                        {
                            StringBuilder tempBuilder = new StringBuilder();
                            tempBuilder.Append("DELETE FROM PatrolFeedBackWords WHERE 计划表名称='" + EscapeSqlLiteral(WizardPageWords.NewMetaTypeName) + "';\n");
                            WizardPageWords.NewFeedBackRows.ForEach(
                                feedBack =>
                                {
                                    // The INSERT lists no columns, so the six values must follow
                                    // the table's own column order: word, data type, plan table
                                    // name, event flag as 1 or 0, activation condition and event
                                    // word.
                                    tempBuilder.Append("INSERT INTO PatrolFeedBackWords VALUES('" + EscapeSqlLiteral(feedBack.Word) + "','" + EscapeSqlLiteral(feedBack.DataType) +
                                    "','" + EscapeSqlLiteral(feedBack.MetaTableName) + "'," + (feedBack.CanActiveEvent ? 1 : 0) + ",'" + EscapeSqlLiteral(feedBack.ActiveCondition) + "','" + EscapeSqlLiteral(feedBack.EventWord) + "');\n");
                                });
                            temp = tempBuilder.ToString();
                        }
                        else temp = "";
                        break;
                    case "ORACLE":
                        break;
                    default:
                        break;
                }
            }
            catch
            { }
            return temp;
        }

        /// <summary>
        /// 服务，事件独立字段脚本生成
        /// </summary>
        /// <returns></returns>
        private string GenerateEventWordSQL()
        {
            // Builds one EVENTWORDS insert per event word row, with FlowID unquoted; unlike the
            // other generators it does not check DataBaseType and emits no DELETE first.
            string temp = string.Empty;
            try
            {
                if (WizardPageWords.NewEventWordRows != null && WizardPageWords.NewEventWordRows.Count > 0)
                {
                    StringBuilder tempBuilder = new StringBuilder();
                    WizardPageWords.NewEventWordRows.ForEach(
                        eventWord =>
                        {
                            tempBuilder.Append("INSERT INTO EVENTWORDS VALUES(" + eventWord.FlowID + ",'" + EscapeSqlLiteral(eventWord.EventWord) + "');\n");
                        });
                    temp = tempBuilder.ToString();
                }
                else temp = "";
            }
            catch
            { }
            return temp;
        }

        /// <summary>
        /// 服务，事件关联字段脚本生成
        /// </summary>
        /// <returns></returns>
        private string GenerateEventLinkWordsSQL()
        {
            string temp = string.Empty;
            try
            {
                // This generator does not switch on DataBaseType, so its statements are produced
                // for any type whenever links exist.
                if (WizardPageWords.EventLinkWords != null && WizardPageWords.EventLinkWords.Count > 0)
                {
                    StringBuilder tempBuilder = new StringBuilder();
                    // The DELETE keys on the new plan name, while each INSERT takes its table name
                    // from the link word itself.
                    tempBuilder.Append("DELETE FROM EVENTLINKWORDS WHERE 计划表名='" + EscapeSqlLiteral(WizardPageWords.NewMetaTypeName) + "';\n");
                    WizardPageWords.EventLinkWords.ForEach(
                        word =>
                        {
                            tempBuilder.Append("INSERT INTO EVENTLINKWORDS (计划表名,关联字段) VALUES ('" + EscapeSqlLiteral(word.TableName) + "','" + EscapeSqlLiteral(word.Word) + "');\n");
                        });
                    temp = tempBuilder.ToString();
                }
            }
            catch
            {
                // An exception discards all link statements built so far.
                temp = "";
            }
            return temp;
        }

        /// <summary>
        /// 页面激活时禁用“下一步”，取消按钮显示为“关闭”
        /// </summary>
        protected override void OnActivating()
        {
            // Runs on each activation: Next stays off, and Cancel is relabelled Close until the
            // Back handler sets it back to Cancel.
            this.ButtonNext.IsEnabled = false;
            this.ButtonCancel.Content = "关闭";
        }
    }
}
