/*
 * Drives the plan-type wizards through their controls as a user would, then checks the outcome on
 * screen and, where it matters, by asking the patrol server directly. Each test opens a wizard
 * through InitWizardDialog, finds controls by name inside the most recently opened WizardDialog,
 * sets text or selections, clicks buttons by caption, and waits on the dispatcher for the server's
 * asynchronous replies. Helpers build on one another: TipForName opens the create wizard,
 * PickLayer completes its first step, and ToFeedbackStep goes on from there. The server helpers
 * subscribe to a client's Completed event before starting the call, then pass the event's result
 * to done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using C1.Silverlight;
using K9PatrolManage.PatrolServices;
using Xunit;
using static K9PatrolManage.Tests.ModuleHost;

namespace K9PatrolManage.Tests
{
    /// <summary>The plan-type wizards (create, delete, workflow descriptions), opened as the host opens them.</summary>
    public class PlanTypeJobsTests : IClassFixture<PatrolServerFixture>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the host is started before each test
        /// against the one server that the class fixture shares.
        /// </summary>
        public PlanTypeJobsTests(PatrolServerFixture server)
        {
            ModuleHost.Start(server);
        }

        /// <summary>
        /// Runs after every test.
        /// </summary>
        public void Dispose()
        {
            // Closing every window matters because Wizard takes the last WizardDialog listed; a
            // dialog left open by an earlier test would otherwise be found instead of the new one.
            ModuleHost.CloseAll();
        }

        /// <summary>
        /// Always the last wizard listed; Last throws if no WizardDialog is open, so every helper
        /// below needs a wizard already shown.
        /// </summary>
        static WizardDialog Wizard
        {
            get { return OpenWindows.All.OfType<WizardDialog>().Last(); }
        }

        /// <summary>
        /// Looks up a named element inside the current wizard only, so names repeated in other
        /// windows are not found.
        /// </summary>
        static T Named<T>(string name) where T : FrameworkElement
        {
            return ModuleHost.Named<T>(Wizard, name);
        }

        /// <summary>
        /// Presses the button whose caption equals content and that is visible.
        /// </summary>
        static void Click(string content)
        {
            // The visibility filter skips hidden buttons with the same caption, such as 添加 on
            // steps not currently shown. Equals(object, object) means a button whose content is
            // not that exact string never matches.
            ModuleHost.Find<ButtonBase>(Wizard, b => Equals(b.Content, content) && b.Visibility == Visibility.Visible).UserClick();
        }

        /// <summary>The user goes to the next step, once it shows (the dispatcher has run).</summary>
        static void Next()
        {
            // The next step's controls are built on the dispatcher.
            Click("下一步");
            // Without this, Named lookups right after Next would still see the previous step.
            RunQueued("next step");
        }

        /// <summary>
        /// Items are treated as ContentControl; the Cast throws if a list holds anything else.
        /// </summary>
        static void Choose(Selector list, string content)
        {
            // Lists are filled from server replies, so the wait comes before the selection.
            WaitUntil(() => list.Items.Cast<ContentControl>().Any(i => Equals(i.Content, content)), content);
            // If several items share the content, the first one is selected.
            list.SelectedItem = list.Items.Cast<ContentControl>().First(i => Equals(i.Content, content));
        }

        /// <summary>
        /// Reads every plan meta type straight from the server, bypassing the UI, so tests can
        /// check what a wizard really stored.
        /// </summary>
        List<K9PatrolMetaType> MetaTypes()
        {
            return Server<List<K9PatrolMetaType>>((c, done) =>
            {
                // The handler is attached before the call starts, so the reply cannot arrive
                // unobserved.
                c.GetPatrolMetaTypesCompleted += (s, e) => done.SetResult(e.K9MetaTypes);
                c.GetPatrolMetaTypesAsync();
            });
        }

        /// <summary>The first step's tip after the user types the name.</summary>
        static string TipForName(string name)
        {
            // Each call opens a new create wizard; a caller that uses it a second time must close
            // the first wizard, or Wizard would still point at it.
            new InitWizardDialog().InitCreateWizard();
            // Setting Text runs the name check right away, so the tip can be read on the next
            // line. Most callers ignore the returned tip and use this only to open the wizard with
            // a name already typed.
            Named<TextBox>("TxtPlanTypeName").Text = name;
            return Named<TextBlock>("txtInputTip").Text;
        }

        /// <summary>The user picks the equipment layer in the first step's layer tree and waits for its description (the step's checks run on it).</summary>
        static void PickLayer(string layer)
        {
            // The predicate accepts any tree, so the first C1TreeView inside the drop-down is
            // used.
            C1TreeView tree = ModuleHost.Find<C1TreeView>(Named<C1DropDown>("drpType"), t => true);
            // Only the second level of the tree (children of the top-level items) is searched;
            // Single throws if the layer name is missing or appears more than once.
            C1TreeViewItem item = tree.Items.Cast<C1TreeViewItem>().SelectMany(i => i.Items.Cast<C1TreeViewItem>())
                .Single(i => ((LayerManage.ItemHeader)i.Header).Text == layer);
            item.UserClick();
            // The layer counts as picked only once its name is shown in txtSelection, which
            // happens when the description reply has been handled.
            WaitUntil(() => Named<TextBlock>("txtSelection").Text == layer, "layer description");
        }

        [Fact]
        public void CreatePlanTypeWithWizard()
        {
            // Full path: name and layer, one extra event field, the intermediate step unchanged,
            // one feedback row with an event, then execute and verify on the server.
            new InitWizardDialog().InitCreateWizard();
            Assert.Equal("巡检计划类型创建向导", Wizard.Header);
            Named<TextBox>("TxtPlanTypeName").Text = "消火栓巡检";
            PickLayer("消火栓");
            Assert.Equal("消火栓", Named<TextBlock>("txtSelection").Text);
            // Turning feedback on is what gives the wizard a feedback step later.
            Named<CheckBox>("ChkNeedFeedback").UserClick();
            Assert.True(Named<Button>("_btnNext").IsEnabled);
            Next();

            ListBox fields = Named<ListBox>("LstFields");
            // Adds 型号 from the layer's fields as an event field; the tip confirms it.
            Choose(fields, "型号");
            ModuleHost.Find<Button>(Wizard, b => b.Name == "BtnAddETColumn").UserClick();
            Assert.Equal("成功添加事件附属字段“型号”.", Named<TextBlock>("txtInputTip").Text);
            // The two Next calls pass the following step without changes.
            Next();
            Next();

            // A feedback row that raises the 设备维修 / 阀门损坏 event when the value is 是.
            Named<TextBox>("TxtName").Text = "是否损坏";
            Named<CheckBox>("ChkActiveEvent").UserClick();
            Choose(Named<ComboBox>("CombFlowType"), "设备维修");
            Choose(Named<ComboBox>("CombFlowDescription"), "阀门损坏");
            Choose(Named<ComboBox>("CombConditionValue"), "是");
            Click("添加");
            Assert.Equal(1, Named<ListBox>("LstFdBk").Items.Count);
            Next();

            // The summary names the type before anything is executed.
            Assert.Contains("消火栓巡检", Named<TextBlock>("tbkResult").Text);
            Click("执行");
            WaitForMessage("创建成功：“消火栓巡检”！");
            // After execution the summary is rewritten and the cancel button's caption becomes 关闭.
            WaitUntil(() => Named<TextBlock>("tbkResult").Text.StartsWith("新巡检类型名称：消火栓巡检"), "result summary");
            Assert.Equal("关闭", Named<Button>("_btnCancel").Content);

            // Single also fails if the name was created twice.
            K9PatrolMetaType created = MetaTypes().Single(t => t.MetaTypeName == "消火栓巡检");
            // The tuple compares base type, equipment, layer id 3 and the feedback flag in one
            // assertion.
            Assert.Equal(("点范围", "消火栓", 3, true), (created.MetaDataBaseType, created.Equipment, created.LayerID, created.NeedFeedBack));
            List<PatrolServices.TableColumn> columns = Server<List<PatrolServices.TableColumn>>((c, done) =>
            {
                c.GetTableColumnsCompleted += (s, e) => done.SetResult(e.Columns);
                c.GetTableColumnsAsync("消火栓巡检");
            });
            Assert.Contains(columns, c => c.Name == "型号");
            List<EventLinkWord> words = Server<List<EventLinkWord>>((c, done) =>
            {
                c.GetAllEventLinkWordsCompleted += (s, e) => done.SetResult(e.linkWords);
                c.GetAllEventLinkWordsAsync("消火栓巡检");
            });
            // Assert.Equal compares in order: three preset words come first, then the field added
            // in the wizard.
            Assert.Equal(new[] { "位置", "横座标", "纵座标", "型号" }, words.Select(w => w.Word));
        }

        [Fact]
        public void CreateWizardEmptyName()
        {
            // Opens the wizard with a non-empty name, then clears it, so the empty-name check is
            // triggered by a real change.
            TipForName("a");
            Named<TextBox>("TxtPlanTypeName").Text = "";
            PickLayer("消火栓");        // the name is checked again once the layer's description arrives
            Assert.Equal("计划名称为空，请填写名称!", Named<TextBlock>("txtInputTip").Text);
            // An empty name keeps Next disabled even with a valid layer.
            Assert.False(Named<Button>("_btnNext").IsEnabled);
        }

        [Fact]
        public void CreateWizardTakenName()
        {
            TipForName("阀");
            TextBox name = Named<TextBox>("TxtPlanTypeName");
            // The types arrive from the server after the step shows; the check runs as the user types.
            WaitUntil(() => { name.Text = name.Text == "阀门巡检" ? "阀门巡检 " : "阀门巡检"; return Named<TextBlock>("txtInputTip").Text == "计划类型已存在，请另取名称!"; }, "taken name");
            Assert.False(Named<Button>("_btnNext").IsEnabled);
        }

        [Fact]
        public void CreateWizardNumericName()
        {
            TipForName("a1");
            PickLayer("阀门");
            // A valid name plus a layer enables Next.
            Assert.True(Named<Button>("_btnNext").IsEnabled);
            Named<TextBox>("TxtPlanTypeName").Text = "1";
            Assert.Equal("计划类型名称不可为数字，请另取名称!", Named<TextBlock>("txtInputTip").Text);
            Assert.False(Named<Button>("_btnNext").IsEnabled);
            // Picking another layer runs the checks again, but the numeric name still blocks Next.
            PickLayer("消火栓");
            Assert.False(Named<Button>("_btnNext").IsEnabled);
        }

        [Fact]
        public void CreateWizardNextRunWithoutTheLastRunsGroups()
        {
            // The first run creates a type with grouped feedback and one group, 外观.
            TipForName("分组阀门巡检");
            PickLayer("阀门");
            Named<CheckBox>("ChkNeedFeedback").UserClick();
            Named<CheckBox>("ChkGroupFeedback").UserClick();
            Next();
            Next();                                                 // 详情 and event fields as preset
            Named<TextBox>("tbxGroupName").Text = "外观";
            Click("添加");
            Next();
            Next();                                                 // no feedback fields
            Click("执行");
            WaitUntil(() => Named<TextBlock>("tbkResult").Text.StartsWith("新巡检类型名称：分组阀门巡检"), "wizard executed");
            // Both runs use the same name-lookup helpers, so the first wizard must be closed
            // before the second opens.
            ModuleHost.CloseAll();

            // The second run turns neither feedback nor grouping on, so its group step must not
            // inherit the first run's grouping.
            TipForName("单阀门巡检");
            PickLayer("阀门");
            Next();
            Next();
            // With grouping off, the group name box is disabled and the tip tells the user to go
            // on.
            Assert.False(Named<TextBox>("tbxGroupName").IsEnabled);
            Assert.Equal("*您的计划已设置反馈不分组，请点击“下一步”继续.", Named<TextBlock>("txtInputTip").Text);
        }

        [Fact]
        public void CreateWizardBaseTypeChangeDropsTheLayer()
        {
            TipForName("换类巡检");
            PickLayer("阀门");
            // The point layer is valid for the default base type.
            Assert.True(Named<Button>("_btnNext").IsEnabled);
            Named<ComboBox>("CombPlanBaseType").SelectedIndex = 1;     // 路径巡检: a line layer is needed
            // After the base type changes, the chosen layer no longer counts and Next is disabled.
            Assert.False(Named<Button>("_btnNext").IsEnabled);
            Assert.Equal("请选择设备类型!", Named<TextBlock>("txtInputTip").Text);
        }

        [Fact]
        public void CreateWizardAreaTypeLayerChecksTheName()
        {
            // Creates 片区父类 on the server as a child of 区域巡检 with base 区范围, no equipment, layer 0
            // and child types allowed, so it can be chosen as a base type below.
            Assert.Equal(ErrorMsg.Success, Server<ErrorMsg>((c, done) =>
            {
                c.ExecuteCreateProcessCompleted += (s, e) => done.SetResult(e.Result);
                c.ExecuteCreateProcessAsync("片区父类", "区域巡检", "区范围", "", 0, true, false, new List<EventLinkWord>(),
                    new List<PatrolServices.FeedBackRow>(), new List<PatrolServices.TableColumn>());
            }));
            new InitWizardDialog().InitCreateWizard();
            // The base-type combo is filled from the server, and Choose waits for it.
            Choose(Named<ComboBox>("CombPlanBaseType"), "片区父类");
            // The same tree lookup as PickLayer, but with no wait on txtSelection, because the
            // test watches Next instead.
            C1TreeView tree = ModuleHost.Find<C1TreeView>(Named<C1DropDown>("drpType"), t => true);
            tree.Items.Cast<C1TreeViewItem>().SelectMany(i => i.Items.Cast<C1TreeViewItem>())
                .Single(i => ((LayerManage.ItemHeader)i.Header).Text == "片区").UserClick();
            // The layer's description arrives with the name still empty.
            Assert.False(Dispatcher.RunUntil(() => Named<Button>("_btnNext").IsEnabled, TimeSpan.FromSeconds(3)));
            // The empty-name tip comes from the layer's description reply.
            Assert.Equal("计划名称为空，请填写名称!", Named<TextBlock>("txtInputTip").Text);
        }

        [Fact]
        public void CreateWizardLayerDescriptionFails()
        {
            TipForName("图层失败巡检");
            // Points the map service at a path under the patrol server so that the layer
            // description request fails.
            SessionManage.Session.MapServiceUrl = SessionManage.Session.PatrolServerURL + "/NoMaps";
            C1TreeView tree = ModuleHost.Find<C1TreeView>(Named<C1DropDown>("drpType"), t => true);
            tree.Items.Cast<C1TreeViewItem>().SelectMany(i => i.Items.Cast<C1TreeViewItem>())
                .Single(i => ((LayerManage.ItemHeader)i.Header).Text == "阀门").UserClick();
            // Waits only for some message box; the test then checks that Next stays disabled after
            // the failure.
            WaitUntil(() => MessageBox.LastMessage != null, "failure shown");
            Assert.False(Named<Button>("_btnNext").IsEnabled);
        }

        /// <summary>Goes from the first step to the feedback step of a new point type with feedback (grouped or not).</summary>
        static void ToFeedbackStep(string name, bool grouped)
        {
            TipForName(name);
            PickLayer("阀门");
            // Feedback is turned on so the wizard has a feedback step.
            Named<CheckBox>("ChkNeedFeedback").UserClick();
            if (grouped)
                Named<CheckBox>("ChkGroupFeedback").UserClick();
            Next();
            Next();
            // With grouping on, one group is added so the feedback step has a group to choose.
            if (grouped)
            {
                Named<TextBox>("tbxGroupName").Text = "外观";
                Click("添加");
            }
            // The last Next lands on the feedback step in both cases.
            Next();
        }

        [Fact]
        public void FeedbackEventNeedsItsCondition()
        {
            ToFeedbackStep("条件阀门巡检", false);
            Named<TextBox>("TxtName").Text = "是否损坏";
            Named<CheckBox>("ChkActiveEvent").UserClick();
            Choose(Named<ComboBox>("CombFlowType"), "设备维修");
            Choose(Named<ComboBox>("CombFlowDescription"), "阀门损坏");
            Click("添加");                                         // no 是/否 picked
            // An event with a 是/否 value needs its condition value chosen.
            Assert.Equal("请选择事件触发条件.", Named<TextBlock>("txtInputTip").Text);

            // With an integer type, the condition becomes a typed value plus an operator.
            Choose(Named<ComboBox>("CombDataType"), "整型");
            Named<CheckBox>("ChkActiveEvent").UserClick();
            Named<TextBox>("TxtConditionValue").Text = "5";
            Click("添加");                                         // no operator picked
            Assert.Equal("请选择事件触发条件.", Named<TextBlock>("txtInputTip").Text);
            // Both refused adds left the feedback list empty.
            Assert.Empty(Named<ListBox>("LstFdBk").Items);

            // With the operator chosen, the same add succeeds.
            Choose(Named<ComboBox>("CombOperSymbol"), ">");
            Click("添加");
            Assert.Single(Named<ListBox>("LstFdBk").Items);
        }

        [Fact]
        public void DeletingTheLastUsedGroupDisablesNext()
        {
            ToFeedbackStep("删组阀门巡检", true);
            Named<TextBox>("TxtName").Text = "锈蚀";
            // The row is assigned to 外观, the only group, so that group is in use.
            Choose(Named<ComboBox>("CombGroupName"), "外观");
            Click("添加");
            Assert.Single(Named<ListBox>("LstFdBk").Items);
            Click("上一步");
            // The group step's controls exist only after the dispatcher runs.
            RunQueued("group step");

            ListBox groups = Named<ListBox>("LstGroupNames");
            Choose(groups, "外观");
            // The answer is set up before the click, because the confirmation box appears during
            // the click.
            MessageBox.AnswerNext(MessageBoxResult.Yes);
            Click("删除");
            WaitUntil(() => groups.Items.Count == 0, "group deleted");
            // With no group left, the step refuses to go on.
            Assert.False(Named<Button>("_btnNext").IsEnabled);
        }

        [Fact]
        public void CreateWizardExecuteFails()
        {
            TipForName("失败重试巡检");
            PickLayer("阀门");
            // Four Next calls take a type without feedback from the first step to the summary.
            Next();
            Next();
            Next();
            Next();
            string server = SessionManage.Session.PatrolServerURL;
            SessionManage.Session.PatrolServerURL = "http://127.0.0.1:1/patrol";   // nothing answers there
            // Clearing the last message makes the wait below respond only to this failure.
            MessageBox.LastMessage = null;
            Click("执行");
            WaitUntil(() => MessageBox.LastMessage != null, "failure shown");
            Assert.Equal("计划创建向导执行失败，请重试！", Named<TextBlock>("tbkResult").Text);
            // After a failure, the back button stays visible and the summary shows a message
            // asking the user to try again.
            Assert.Equal(Visibility.Visible, Named<Button>("_btnBack").Visibility);

            // With the URL restored, executing again in the same dialog succeeds.
            SessionManage.Session.PatrolServerURL = server;
            Click("执行");
            WaitForMessage("创建成功：“失败重试巡检”！");
        }

        /// <summary>The plan type column step (a wizard of that step alone), once the base type's columns are listed.</summary>
        static ListBox ShowTypeColumns()
        {
            // This static is set before the page is built, so the step lists that base type's
            // columns.
            WizardPageWords.NewMetaTypeBaseName = "阀门巡检";
            WizardDialog dialog = new WizardDialog();
            dialog.Pages.Add(new StepCreateType());
            // Shown modally so it joins OpenWindows and Wizard finds it.
            dialog.ShowModal();
            ListBox columns = Named<ListBox>("lstExistedColumns");
            // The base columns come from the server, so the test waits until at least one is
            // listed.
            WaitUntil(() => columns.Items.Count > 0, "base columns");
            return columns;
        }

        [Fact]
        public void TypeColumnBooleanNeedsItsDefault()
        {
            ListBox columns = ShowTypeColumns();
            int count = columns.Items.Count;
            Named<TextBox>("TxtName").Text = "已检查";
            Choose(Named<ComboBox>("CombDataType"), "布尔型");
            // A Boolean column without a default is refused, and the tip says why.
            Click("添加");
            Assert.Equal("布尔型默认值设置错误，请选择“是”或“否”以设置默认值.", Named<TextBlock>("txtInputTip").Text);
            Choose(Named<ComboBox>("CombBoolDefaultValue"), "是");
            Click("添加");
            // Once a default is chosen, the column is added to the same list.
            Assert.Equal(count + 1, columns.Items.Count);
        }

        [Fact]
        public void TypeColumnTakesNoBaseColumnName()
        {
            ListBox columns = ShowTypeColumns();
            int count = columns.Items.Count;
            // The first listed base column supplies a name that is already taken.
            string taken = (string)((ListBoxItem)columns.Items[0]).Content;
            Named<TextBox>("TxtName").Text = taken;
            Choose(Named<ComboBox>("CombDataType"), "整型");
            Click("添加");
            Assert.Equal("属性列“" + taken + "”已存在.", Named<TextBlock>("txtInputTip").Text);
            // The refused column leaves the list's count unchanged.
            Assert.Equal(count, columns.Items.Count);
        }

        /// <summary>
        /// Creates a point-range type with equipment 阀门 and layer id 1 directly on the server, with
        /// no event words, feedback rows or columns; hasChildren sets whether child types are
        /// allowed.
        /// </summary>
        ErrorMsg CreateType(string name, string parent, bool hasChildren)
        {
            return Server<ErrorMsg>((c, done) =>
            {
                c.ExecuteCreateProcessCompleted += (s, e) => done.SetResult(e.Result);
                c.ExecuteCreateProcessAsync(name, parent, "点范围", "阀门", 1, hasChildren, false, new List<EventLinkWord>(),
                    new List<PatrolServices.FeedBackRow>(), new List<PatrolServices.TableColumn>());
            });
        }

        [Fact]
        public void DeletePlanTypeWithChildren()
        {
            // A parent that allows children is created first, then a child under it.
            Assert.Equal(ErrorMsg.Success, CreateType("待删父类", "点范围", true));
            Assert.Equal(ErrorMsg.Success, CreateType("待删子类", "待删父类", false));
            // InitModifyWizard opens the deletion page, as its header shows.
            new InitWizardDialog().InitModifyWizard();
            Assert.Equal("巡检计划类型删除", Wizard.Header);
            TextBlock row = null;
            // The assignment inside the lambda keeps the row that is found once the type list
            // arrives.
            WaitUntil(() => (row = ModuleHost.Find<TextBlock>(Wizard, t => t.Text == "待删父类")) != null, "type list");
            // 区域巡检 does not appear in the list.
            Assert.Null(ModuleHost.Find<TextBlock>(Wizard, t => t.Text == "区域巡检"));
            // The delete link sits in the StackPanel two levels above the name; the casts throw if
            // that layout changes.
            StackPanel line = (StackPanel)((FrameworkElement)row.Parent).Parent;
            ModuleHost.Find<HyperlinkButton>(line, b => Equals(b.Content, "删除")).UserClick();
            // The confirmation is already the last message as soon as the click returns; the
            // cascade question and the success message follow.
            Assert.Equal("执行此操作将删除“待删父类”，确认执行?", MessageBox.LastMessage);
            WaitForMessage("“待删父类”有子类巡检计划，是否级联删除?");
            WaitForMessage("删除成功!");
            // Cascade deletion removed both the parent and the child.
            Assert.DoesNotContain(MetaTypes(), t => t.MetaTypeName.StartsWith("待删"));
        }

        [Fact]
        public void DeletedTypeLeavesTheList()
        {
            Assert.Equal(ErrorMsg.Success, CreateType("待删单类", "点范围", false));
            new InitWizardDialog().InitModifyWizard();
            TextBlock row = null;
            WaitUntil(() => (row = ModuleHost.Find<TextBlock>(Wizard, t => t.Text == "待删单类")) != null, "type list");
            ModuleHost.Find<HyperlinkButton>((StackPanel)((FrameworkElement)row.Parent).Parent, b => Equals(b.Content, "删除")).UserClick();
            WaitForMessage("删除成功!");
            // The list is read again after deletion, so the deleted row disappears.
            WaitUntil(() => ModuleHost.Find<TextBlock>(Wizard, t => t.Text == "待删单类") == null, "list read again");
            // Other types stay listed.
            Assert.NotNull(ModuleHost.Find<TextBlock>(Wizard, t => t.Text == "阀门巡检"));
        }

        /// <summary>Opens the workflow description page and waits for its flows.</summary>
        static ComboBox OpenFlowDescriptions()
        {
            new InitWizardDialog().InitFlowManageWizard();
            Assert.Equal("工作流程字段描述管理", Wizard.Header);
            ComboBox flows = Named<ComboBox>("CombFlowType");
            // Flows are loaded from the server after the page opens, so the test waits until at
            // least one is listed.
            WaitUntil(() => flows.Items.Count > 0, "flows");
            return flows;
        }

        /// <summary>
        /// Reads the descriptions of one flow straight from the server; the flow is matched by name
        /// on the client side.
        /// </summary>
        List<string> Descriptions(string flow)
        {
            return Server<List<FlowNameCode>>((c, done) =>
            {
                c.GetFlowNameCodeListCompleted += (s, e) => done.SetResult(e.flows);
                c.GetFlowNameCodeListAsync(1);
            }).Where(f => f.FlowName == flow).Select(f => f.Description).ToList();
        }

        [Fact]
        public void AddFlowDescription()
        {
            Choose(OpenFlowDescriptions(), "设备维修");
            Named<TextBox>("tbxDesciption").Text = "阀门锈蚀";
            Click("添加");
            WaitForMessage("操作成功!");
            ComboBox flows = Named<ComboBox>("CombFlowType");
            // A successful add reloads the flows and clears the selection, so the flow is chosen
            // again to see its descriptions.
            WaitUntil(() => flows.SelectedIndex == -1, "flows reloaded");
            Choose(flows, "设备维修");
            Assert.Contains(Named<ListBox>("LstDescription").Items.Cast<ListBoxItem>(), i => Equals(i.Content, "阀门锈蚀"));
            // The server holds the new description too.
            Assert.Contains("阀门锈蚀", Descriptions("设备维修"));
        }

        [Fact]
        public void DeleteFlowDescription()
        {
            Assert.Equal(ErrorMsg.Success, Server<ErrorMsg>((c, done) =>
            {
                c.ModifyFlowDescriptionCompleted += (s, e) => done.SetResult(e.Result);
                // Adds a description to flow id 2 straight through the service, for the UI to
                // delete.
                c.ModifyFlowDescriptionAsync(new FlowNameCode { FlowID = 2, Description = "待删描述" }, "add");
            }));
            Choose(OpenFlowDescriptions(), "管线抢修");
            Choose(Named<ListBox>("LstDescription"), "待删描述");
            MessageBox.AnswerNext(MessageBoxResult.OK);         // OK to the OK/Cancel box
            Click("删除");
            // The confirmation names the description being deleted.
            Assert.Equal("执行此操作将删除“待删描述”，确认执行?", MessageBox.LastMessage);
            WaitForMessage("操作成功!");
            Assert.DoesNotContain("待删描述", Descriptions("管线抢修"));
        }

        [Fact]
        public void AddFlowDescriptionWithoutText()
        {
            Choose(OpenFlowDescriptions(), "设备维修");
            Click("添加");
            // The message is shown during the click, so no wait is needed.
            Assert.Equal("请输入流程描述字段名称!", MessageBox.LastMessage);
        }

        [Fact]
        public void AddFlowDescriptionWithoutFlow()
        {
            // No flow is chosen, only a description typed.
            OpenFlowDescriptions();
            Named<TextBox>("tbxDesciption").Text = "阀门锈蚀";
            Click("添加");
            Assert.Equal("请选择流程，如果无流程，请在工作流中进行创建!", MessageBox.LastMessage);
        }

        [Fact]
        public void DeleteFlowDescriptionWithoutChoosingOne()
        {
            Choose(OpenFlowDescriptions(), "设备维修");
            Click("删除");
            // Deleting without a chosen description shows a prompt and nothing more.
            Assert.Equal("请选择右侧流程描述字段!", MessageBox.LastMessage);
        }
    }
}
