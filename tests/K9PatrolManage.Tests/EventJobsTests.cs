/*
 * Drives the patrol module's anomaly, event (case) and password screens end to end against the
 * server in PatrolServerFixture, which all tests in the class share. Each test opens a screen as a
 * modal popup through BaseToolBar.BaseViewManager and finds controls by name or by header. It
 * simulates clicks and typing, then polls with WaitUntil or WaitForMessage until the UI or
 * MessageBox shows the expected result. Some tests call the event service directly, through
 * Events, to set up a case or to check the server's to-do lists. Others point
 * Session.PatrolServerURL at an unreachable address, or replace Session.UserInfo, before opening a
 * screen so that later service calls fail or run as another user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using C1.Silverlight;
using C1.Silverlight.DataGrid;
using C1.Silverlight.Extended;
using GDev.PopupBox;
using K9PatrolManage.EventProcessor;
using K9PatrolManage.EventService;
using MapGISClientControl;
using MapGISClientControl.MemberRuntime;
using SessionManage;
using Xunit;
using static K9PatrolManage.Tests.ModuleHost;

namespace K9PatrolManage.Tests
{
    /// <summary>The anomaly, event (case) and password jobs, from the screen the host opens to the server and back.</summary>
    public class EventJobsTests : IClassFixture<PatrolServerFixture>, IDisposable
    {
        /// <summary>
        /// Shared by every test in the class; used for the server URL and, in one case, to run SQL
        /// directly against its data.
        /// </summary>
        readonly PatrolServerFixture server;

        /// <summary>
        /// xUnit builds a new instance for every test, so ModuleHost.Start runs before each test
        /// and Dispose runs after it.
        /// </summary>
        public EventJobsTests(PatrolServerFixture server)
        {
            this.server = server;
            ModuleHost.Start(server);
        }

        public void Dispose()
        {
            // Closes the popups a test leaves open, so later lookups through OpenWindows and Named
            // do not see another test's screens.
            ModuleHost.CloseAll();
        }

        /// <summary>
        /// Polls until a BoxPage in OpenWindows.All hosts a T and returns the last such match. The
        /// assignment inside the lambda keeps the found screen for the return, and the type name
        /// labels the wait.
        /// </summary>
        static T Opened<T>() where T : UserControl
        {
            T screen = null;
            WaitUntil(() => (screen = OpenWindows.All.OfType<BoxPage>().Select(b => b.Content).OfType<T>().LastOrDefault()) != null, typeof(T).Name);
            return screen;
        }

        /// <summary>The row whose item matches, once the grid shows it.</summary>
        static DataGridRow Row<T>(C1DataGrid grid, Func<T, bool> match) where T : class
        {
            // The type test comes before the cast, so rows bound to other item types are skipped
            // rather than throwing.
            DataGridRow row = null;
            WaitUntil(() => (row = grid.Rows.FirstOrDefault(r => r.DataItem is T && match((T)r.DataItem))) != null, "row in " + grid.Name);
            return row;
        }

        static void ClickCell(DataGridRow row, C1DataGrid grid, string header)
        {
            // Headers are objects, so they are compared with Equals. First throws if no column has
            // this header. The first ButtonBase inside that row's cell is clicked, since the
            // predicate accepts any.
            ModuleHost.Find<ButtonBase>(row.GetCellPresenter(grid.Columns.First(c => Equals(c.Header, header))), b => true).UserClick();
        }

        static EventManager OpenEvents(EventMan man, string title)
        {
            // The returned screen is found by polling OpenWindows, so the caller gets it only once
            // the popup is actually shown.
            BaseToolBar.BaseViewManager.OpenModalPopupBox(new EventManager(man), title, false, PopupBoxEffect.FadeWhiteDown);
            return Opened<EventManager>();
        }

        /// <summary>Calls the event service through the module's proxy (its completion comes through the dispatcher).</summary>
        T Events<T>(Action<EventServiceClient, TaskCompletionSource<T>> call)
        {
            // A new client is built for each call, using the module's BasicBinding and the
            // fixture's URL rather than Session.PatrolServerURL, so tests that redirect the
            // session do not affect these checks.
            EventServiceClient client = new EventServiceClient(Utility.BasicBinding, new EndpointAddress(server.PatrolServerUrl + "/EventService.svc"));
            TaskCompletionSource<T> done = new TaskCompletionSource<T>();
            // The callback must both subscribe the Completed handler and start the async call; the
            // handler's SetResult is what ends the wait below.
            call(client, done);
            WaitUntil(() => done.Task.IsCompleted, "event service");
            // Result is read only after IsCompleted, so this line never blocks.
            return done.Task.Result;
        }

        /// <summary>A case of our own in 管线抢修 (上报 → 抢修), waiting at 上报 with the administrator.</summary>
        string AddCase(string name)
        {
            // The service answers with a message string, and "事件添加成功" is the only reply accepted
            // here. The case is filed as user 1 on flow 2.
            Assert.Equal("事件添加成功", Events<string>((c, done) =>
            {
                c.AddEventCompleted += (s, e) => done.SetResult(e.Result);
                c.AddEventAsync(new CaseInfo { UserID = 1, UserName = "系统管理员", FlowID = 2, CaseName = name, RoadName = "中山路", Content = "渗水" });
            }));
            return name;
        }

        List<EventInfo> ToDo(string user)
        {
            return Events<List<EventInfo>>((c, done) =>
            {
                c.GetUndoingEventsCompleted += (s, e) => done.SetResult(e.Result);
                // The user is passed as a string id. The tests use "1" for the administrator, "2"
                // for 张三 and "" in the archive check.
                c.GetUndoingEventsAsync(user);
            });
        }

        // ---- anomalies (AbnormitiesManage, AbnormityDetail) ----

        [Fact]
        public void AnomalyIsCancelledWithReason()
        {
            BaseToolBar.BaseViewManager.OpenModalPopupBox(new AbnormitiesManage(), "巡检异常", false, PopupBoxEffect.FadeWhiteDown);
            C1DataGrid grid = Named<C1DataGrid>("_dataGrid");
            // Picks the open anomaly (IsExist true) with this detail text; the same detail is
            // matched again at the end to find the updated row.
            DataGridRow open = Row<PatrolAbnormity>(grid, a => a.ErrDetail == "离线超过30分钟" && a.IsExist == true);
            ClickCell(open, grid, "操作");
            AbnormityDetail detail = Opened<AbnormityDetail>();
            Assert.Equal("王五", Named<TextBlock>("tbkPatrolManName").Text);
            Named<TextBox>("tbxErrReason").Text = "信号中断";
            Named<Button>("btnSubmit").UserClick();
            WaitForMessage("异常取消成功！");
            // Each screen's Tag is compared with OpenWindows.All, so it is expected to hold the
            // popup that hosts the screen; its absence means the detail box closed.
            WaitUntil(() => !OpenWindows.All.Contains(detail.Tag as UIElement), "detail closes");
            // The same anomaly must come back closed (IsExist false) with the typed reason, which
            // shows the grid reloaded from the server.
            Row<PatrolAbnormity>(grid, a => a.ErrDetail == "离线超过30分钟" && a.IsExist == false && a.ErrReason == "信号中断");
        }

        [Fact]
        public void AnomaliesListedByType()
        {
            BaseToolBar.BaseViewManager.OpenModalPopupBox(new AbnormitiesManage(), "巡检异常", false, PopupBoxEffect.FadeWhiteDown);
            C1DataGrid grid = Named<C1DataGrid>("_dataGrid");
            // Waits for the default list to load before filtering, so the later rows come from the
            // filtered query.
            Row<PatrolAbnormity>(grid, a => a.IsExist == true);
            Named<ComboBox>("cmbType").SelectedIndex = 2;                  // 已处理
            Named<Button>("btnOk").UserClick();
            Row<PatrolAbnormity>(grid, a => a.ErrReason == "临时绕行施工路段");
            // Every row must be closed. The .Value read throws if any row's IsExist is null.
            Assert.All(grid.Rows, r => Assert.False(((PatrolAbnormity)r.DataItem).IsExist.Value));
        }

        // ---- events (EventManager and the screens it opens) ----

        [Theory]
        [InlineData("在办事件", "_dataGrid", "2024000002")]
        [InlineData("已办事件", "dgDoing", "2024000001")]
        [InlineData("历史事件", "dgDone", "2024000003")]
        public void TabListsCases(string tab, string gridName, string caseNo)
        {
            // Each tab has its own grid name, and the wait succeeds once any TextBlock inside that
            // grid shows the case number.
            EventManager events = OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            C1TabControl tabs = ModuleHost.Find<C1TabControl>(events, t => true);
            C1TabItem item = tabs.Items.Cast<C1TabItem>().First(i => Equals(i.Header, tab));
            tabs.SelectedItem = item;
            C1DataGrid grid = ModuleHost.Find<C1DataGrid>((UIElement)item.Content, g => g.Name == gridName);
            WaitUntil(() => ModuleHost.Find<TextBlock>(grid, t => t.Text == caseNo) != null, tab);      // a cell shows the case number
        }

        [Fact]
        public void AllCasesTabHidesHandoverColumns()
        {
            EventManager events = OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            C1TabControl tabs = ModuleHost.Find<C1TabControl>(events, t => true);
            C1TabItem all = tabs.Items.Cast<C1TabItem>().First(i => Equals(i.Header, "所有事件"));
            // Taken before switching tabs. The "所有事件" tab's grid also carries the name _dataGrid,
            // so the later lookup is scoped to that tab.
            C1DataGrid own = Named<C1DataGrid>("_dataGrid");
            tabs.SelectedItem = all;
            C1DataGrid grid = null;
            WaitUntil(() => (grid = ModuleHost.Find<C1DataGrid>(all, g => g.Name == "_dataGrid")) != null && grid.Rows.Count > 0, "all cases");
            Assert.Null(ModuleHost.Find<C1DataGrid>(tabs.Items.Cast<C1TabItem>().First(), g => true));     // the first tab's content left the tree
            // Columns 12 and 13 are taken by position. They are hidden on the all-cases grid,
            // while the own grid (checked last) keeps them visible.
            Assert.Equal(new[] { Visibility.Collapsed, Visibility.Collapsed }, new[] { grid.Columns[12].Visibility, grid.Columns[13].Visibility });
            Assert.Equal(Visibility.Collapsed, ModuleHost.Find<Image>(all, i => i.Name == "imgAdd").Visibility);
            Assert.Equal(new[] { Visibility.Visible, Visibility.Visible }, new[] { own.Columns[12].Visibility, own.Columns[13].Visibility });
        }

        [Fact]
        public void CaseIsLocatedOnTheMap()
        {
            EventManager events = OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            C1DataGrid grid = Named<C1DataGrid>("_dataGrid");
            // The resolution is recorded before locating, because the check expects it to be
            // halved afterwards.
            double resolution = BaseToolBar.DrawMap.Resolution;
            ClickCell(Row<EventInfo>(grid, i => i.CaseNo == "2024000002"), grid, "定位");
            Assert.DoesNotContain(events.Tag as UIElement, OpenWindows.All);
            Zondy.MapGIS.CIVClient.Geometry.Envelope view = null;
            // The extent's centre must reach the case point. For example, XMin 1300 and XMax 1320
            // give (1300+1320)/2 = 1310, which passes the 1e-6 tolerance.
            WaitUntil(() => Math.Abs(((view = BaseToolBar.DrawMap.Extent).XMin + view.XMax) / 2 - 1310) < 1e-6 && Math.Abs((view.YMin + view.YMax) / 2 - 3390) < 1e-6, "map centred on the case");
            Assert.Equal(resolution / 2, BaseToolBar.DrawMap.Resolution, 6);
        }

        [Fact]
        public void DoneCaseDetailAndLocation()
        {
            EventManager events = OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            C1TabControl tabs = ModuleHost.Find<C1TabControl>(events, t => true);
            C1TabItem item = tabs.Items.Cast<C1TabItem>().First(i => Equals(i.Header, "历史事件"));
            tabs.SelectedItem = item;
            C1DataGrid grid = ModuleHost.Find<C1DataGrid>((UIElement)item.Content, g => g.Name == "dgDone");
            DataGridRow row = Row<DoneEvent>(grid, d => d.CaseNo == "2024000003");
            // The full header list is compared in order, so adding, removing or reordering a
            // column on the history grid fails this test.
            Assert.Equal(new[] { "案件类型", "案件名称", "案件编号", "已办节点", "归档日期", "前承办人", "后承办人", "后节点名称", "详情", "定位" },
                grid.Columns.Select(c => c.Header));
            ClickCell(row, grid, "详情");
            Opened<ShowDetail>();
            WaitUntil(() => Named<TextBlock>("txtNo").Text == "2024000003", "detail shown");
            ClickCell(row, grid, "定位");
            // Locating closes the event manager popup first.
            Assert.DoesNotContain(events.Tag as UIElement, OpenWindows.All);
            // The located case must add a MapPoint at X 1250 to patrolTraceLayer. The cast throws
            // if that layer is not a GraphicsLayer.
            Assert.Contains(((Zondy.MapGIS.CIVClient.GraphicsLayer)BaseToolBar.DrawMap.Layers["patrolTraceLayer"]).Graphics,
                g => g.Geometry is Zondy.MapGIS.CIVClient.Geometry.MapPoint && ((Zondy.MapGIS.CIVClient.Geometry.MapPoint)g.Geometry).X == 1250);
        }

        [Fact]
        public void CaseDetailIsEdited()
        {
            OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            C1DataGrid grid = Named<C1DataGrid>("_dataGrid");
            ClickCell(Row<EventInfo>(grid, i => i.CaseNo == "2024000001"), grid, "详情");
            ShowDetail detail = Opened<ShowDetail>();
            WaitUntil(() => Named<TextBlock>("txtNo").Text == "2024000001", "detail shown");
            Assert.Equal("人民路", Named<TextBox>("txtEVENT_ROAD").Text);
            Named<TextBox>("txtEVENT_DETAIL").Text = "阀门已关闭，待更换";
            Named<Button>("btnModify").UserClick();
            WaitForMessage("更新成功");
            // A successful update closes the detail popup.
            Assert.DoesNotContain(detail.Tag as UIElement, OpenWindows.All);
            Row<EventInfo>(grid, i => i.CaseNo == "2024000001" && i.EVENT_DETAIL == "阀门已关闭，待更换");   // the list reloaded
        }

        [Fact]
        public void CaseIsAddedWithMedia()
        {
            // A unique temporary name keeps parallel or repeated runs from clashing.
            string photo = Path.Combine(Path.GetTempPath(), "现场" + Guid.NewGuid().ToString("N") + ".jpg");
            // Only the bytes matter here: they are compared byte for byte with what the server
            // later serves for the shown picture.
            File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 1, 2, 3 });
            OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            C1DataGrid grid = Named<C1DataGrid>("_dataGrid");
            // Waits for the first load to finish, so the add box opens over a populated list.
            Row<EventInfo>(grid, i => true);
            Named<Image>("imgAdd").UserClick();
            Opened<AddEvent>();
            Named<ComboBox>("cmbFlowNames").SelectedItem = "管线抢修";
            Named<TextBox>("txtCaseName").Text = "中山路管线破裂";
            Named<TextBox>("txtRoad").Text = "中山路";
            Named<TextBox>("txtContent").Text = "路面渗水";
            // Queues this path as the next file dialog's answer, so clicking the picker attaches
            // the photo without a user.
            OpenFileDialog.ChooseNext(photo);
            Named<C1FilePicker>("fbMedias").UserClick();
            Named<Button>("btnSave").UserClick();
            WaitForMessage("事件添加成功");
            ClickCell(Row<EventInfo>(grid, i => i.CASENAME == "中山路管线破裂"), grid, "详情");    // the list reloaded
            Opened<ShowDetail>();
            C1CoverFlow pictures = Named<C1CoverFlow>("cfPictures");
            WaitUntil(() => pictures.Items.Count == 1, "photo shown");
            // The cover flow item is a Grid whose first child is the Image; its BitmapImage
            // UriSource is where the uploaded file is served.
            Uri shown = ((BitmapImage)((Image)((Grid)pictures.Items[0]).Children[0]).Source).UriSource;
            using (HttpClient http = new HttpClient())
                Assert.Equal(File.ReadAllBytes(photo), http.GetByteArrayAsync(shown).Result);
            File.Delete(photo);
        }

        [Fact]
        public void CaseWithoutFlowIsNotAdded()
        {
            OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            Row<EventInfo>(Named<C1DataGrid>("_dataGrid"), i => true);
            Named<Image>("imgAdd").UserClick();
            Opened<AddEvent>();
            // No flow is selected in cmbFlowNames, so saving is refused with "添加失败".
            Named<TextBox>("txtCaseName").Text = "无流程";
            Named<Button>("btnSave").UserClick();
            WaitForMessage("添加失败");
        }

        [Fact]
        public void UserWithoutFlowsCannotAdd()
        {
            // The grant of "事件添加" alone is not enough: a user who belongs to no flow is refused
            // when opening the add box.
            Session.UserInfo = new User { UserID = 3, TrueName = "王五", DepartName = "巡检一队", GroupCode = 3 };   // in no flow
            Session.UserInfo.Functions.Add("事件添加");
            OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            WaitUntil(() => Named<C1DataGrid>("_dataGrid").ItemsSource != null, "list");
            Named<Image>("imgAdd").UserClick();
            WaitForMessage("无添加事件权限,如有疑问请与管理员联系！");
        }

        [Fact]
        public void CaseIsHandedOver()
        {
            // The case starts at 上报 with the administrator, so its next step is 抢修.
            string name = AddCase("和平路阀井积水");
            OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            C1DataGrid grid = Named<C1DataGrid>("_dataGrid");
            ClickCell(Row<EventInfo>(grid, i => i.CASENAME == name), grid, "移交");
            CaseHandover box = Opened<CaseHandover>();
            // The tree's first node is the next step, and its children are the users who can take
            // it.
            C1TreeViewItem step = (C1TreeViewItem)Named<C1TreeView>("tvUsers").Items[0];
            Assert.Equal("抢修", ((LayerManage.ItemHeader)step.Header).Text);
            LayerManage.ItemHeader zhang = (LayerManage.ItemHeader)((C1TreeViewItem)step.Items[0]).Header;
            Assert.Equal("张三", zhang.Text);
            // The time limit is set before ticking a user, because ticking checks it (see
            // HandoverTimeLimitMustBeANumber).
            Named<TextBox>("txtLimitTime").Text = "24";
            zhang.HeaderCheckBox.UserClick();
            Named<TextBox>("txtRemark").Text = "请抢修";
            Named<Button>("btnOk").UserClick();
            WaitForMessage("移交成功");
            Assert.DoesNotContain(box.Tag as UIElement, OpenWindows.All);
            Row<EventInfo>(grid, i => i.CASENAME == name && i.ActiveName == "抢修");     // the list reloaded
            // After the handover the case must appear exactly once in user 2's to-do list, at 抢修,
            // and be gone from the administrator's.
            EventInfo handed = Assert.Single(ToDo("2"), i => i.CASENAME == name);
            Assert.Equal("抢修", handed.ActiveName);
            Assert.DoesNotContain(ToDo("1"), i => i.CASENAME == name);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CaseAtLastStepIsArchived(bool archivedMeanwhile)
        {
            string name = AddCase(archivedMeanwhile ? "青年路管线破裂" : "建设路管线破裂");
            // Single throws unless exactly one to-do item has this name, which is why every test
            // adds a case with its own name.
            EventInfo item = ToDo("1").Single(i => i.CASENAME == name);
            // Moves the case forward to activity 6 for user 1 directly through the service. An
            // empty reply is the only one accepted, and it leaves the case at its flow's last
            // step.
            Assert.Equal("", Events<string>((c, done) =>
            {
                c.HandoverCaseCompleted += (s, e) => done.SetResult(e.Result);
                c.HandoverCaseAsync((int)item.ID0, 1, HandoverDirection.Forward, "", new List<ActivityAndUserPolymer> { new ActivityAndUserPolymer { ActivityID = 6, UserID = 1 } });
            }));
            OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            C1DataGrid grid = Named<C1DataGrid>("_dataGrid");
            // Pre-answers the confirmation that the UI shows on reaching the end of the flow.
            System.Windows.MessageBox.AnswerNext(MessageBoxResult.OK);            // Yes to 归档
            ClickCell(Row<EventInfo>(grid, i => i.CASENAME == name), grid, "移交");
            if (archivedMeanwhile)
            {
                WaitForMessage("已达到工作流终点，无法向下移交。是否归档？");
                // Runs only after the archive prompt has appeared, so archiving from the UI must
                // find the case already archived.
                server.Execute("UPDATE 事件 SET 是否归档 = 1 WHERE 事件名称 = @p0", name);   // archived meanwhile elsewhere
                // The expected outcome is this error message, not "完成事件归档！".
                WaitForMessage("案件不存在或已归档");                                     // not reported archived
                return;
            }
            WaitForMessage("完成事件归档！");
            // Once archived, the case no longer appears in the to-do list returned for the empty
            // user id.
            Assert.DoesNotContain(ToDo(""), i => i.CASENAME == name);
        }

        /// <summary>Opens the handover box of our case from the to-do list; the box's own client asks the given server.</summary>
        CaseHandover OpenHandover(string name, string boxServer)
        {
            OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            C1DataGrid grid = Named<C1DataGrid>("_dataGrid");
            // The row is found while the session still points at the fixture, so only the handover
            // box's own client uses boxServer.
            DataGridRow row = Row<EventInfo>(grid, i => i.CASENAME == name);
            Session.PatrolServerURL = boxServer;
            ClickCell(row, grid, "移交");
            return Opened<CaseHandover>();
        }

        static LayerManage.ItemHeader FirstUser()
        {
            // The first user under the first step in the handover tree.
            return (LayerManage.ItemHeader)((C1TreeViewItem)((C1TreeViewItem)Named<C1TreeView>("tvUsers").Items[0]).Items[0]).Header;
        }

        [Fact]
        public void HandoverSendsOnlyUsersCheckedOnTheShownTree()
        {
            string name = AddCase("解放路阀门漏水");
            OpenHandover(name, server.PatrolServerUrl);
            LayerManage.ItemHeader zhang = FirstUser();
            zhang.HeaderCheckBox.UserClick();
            ModuleHost.Find<RadioButton>(Named<StackPanel>("pnlDirections"), r => Equals(r.Content, "移交下一环节")).UserClick();
            // Changing direction rebuilds the tree with new header objects, so a different first
            // header means the rebuild happened.
            WaitUntil(() => FirstUser() != zhang, "tree rebuilt");
            // Ticks made on the old tree do not carry over, so OK has no user to send and the case
            // stays with the administrator.
            Assert.False(FirstUser().HeaderCheckBox.IsChecked);
            Named<Button>("btnOk").UserClick();
            WaitForMessage("请选择一位承办人");
            Assert.Contains(ToDo("1"), i => i.CASENAME == name);
        }

        [Fact]
        public void HandoverTimeLimitMustBeANumber()
        {
            string name = AddCase("光明路井盖缺失");
            CaseHandover box = OpenHandover(name, server.PatrolServerUrl);
            Named<TextBox>("txtLimitTime").Text = "";
            FirstUser().HeaderCheckBox.UserClick();
            // An empty limit is rejected at the moment a user is ticked, and the tick is undone.
            WaitForMessage("请输入正确数字以设置办理时限！");
            Assert.False(FirstUser().HeaderCheckBox.IsChecked);
            Assert.Contains(box.Tag as UIElement, OpenWindows.All);
        }

        [Fact]
        public void HandoverServiceFailuresAreShown()
        {
            string name = AddCase("新华路管线渗漏");
            // Nothing listens on port 1 of the loopback address, so every call from the box fails.
            CaseHandover box = OpenHandover(name, "http://127.0.0.1:1/patrol");      // the server is out of reach from the box
            ModuleHost.Find<RadioButton>(Named<StackPanel>("pnlDirections"), r => Equals(r.Content, "移交下一环节")).UserClick();
            WaitUntil(() => System.Windows.MessageBox.LastMessage != null, "user lookup failure shown");
            // Cleared so the next wait responds only to the handover failure, not to the earlier
            // lookup failure.
            System.Windows.MessageBox.LastMessage = null;
            FirstUser().HeaderCheckBox.UserClick();
            Named<Button>("btnOk").UserClick();
            WaitUntil(() => System.Windows.MessageBox.LastMessage != null, "handover failure shown");
            // Any message other than success is accepted, and the box must stay open.
            Assert.NotEqual("移交成功", System.Windows.MessageBox.LastMessage);
            Assert.Contains(box.Tag as UIElement, OpenWindows.All);
        }

        [Fact]
        public void AddServiceFailureIsShown()
        {
            OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            Row<EventInfo>(Named<C1DataGrid>("_dataGrid"), i => true);
            // Set after the list has loaded, so only the add box's calls fail.
            Session.PatrolServerURL = "http://127.0.0.1:1/patrol";                    // the server is out of reach from the add box
            Named<Image>("imgAdd").UserClick();
            AddEvent box = Opened<AddEvent>();
            Named<ComboBox>("cmbFlowNames").SelectedItem = "管线抢修";
            Named<TextBox>("txtCaseName").Text = "断网时上报";
            Named<Button>("btnSave").UserClick();
            WaitUntil(() => System.Windows.MessageBox.LastMessage != null, "failure shown");
            Assert.NotEqual("事件添加成功", System.Windows.MessageBox.LastMessage);
            Assert.Contains(box.Tag as UIElement, OpenWindows.All);
        }

        [Fact]
        public void CaseIsDeleted()
        {
            string name = AddCase("胜利路误报");
            OpenEvents(new EventMan(Session.UserInfo), "事件管理");
            C1DataGrid grid = Named<C1DataGrid>("_dataGrid");
            System.Windows.MessageBox.AnswerNext(MessageBoxResult.OK);            // Yes to 确认删除此条记录？
            ClickCell(Row<EventInfo>(grid, i => i.CASENAME == name), grid, "删除");
            WaitForMessage("删除成功");
            // Requiring at least one row keeps the check from passing on a grid that is empty in
            // the middle of its reload.
            WaitUntil(() => grid.Rows.Count > 0 && !grid.Rows.Any(r => ((EventInfo)r.DataItem).CASENAME == name), "list reloaded");
        }

        [Fact]
        public void InspectorsCasesShownReadOnly()
        {
            // A read-only EventMan for user 2 lists only the cases that user reported, so case
            // 2024000002 is absent.
            OpenEvents(new EventMan { UserID = 2, IsAdmin = false, IsReadonly = true }, "张三上报的事件");
            C1DataGrid grid = Named<C1DataGrid>("_dataGrid");
            ClickCell(Row<EventInfo>(grid, i => i.CaseNo == "2024000001"), grid, "详情");
            Assert.DoesNotContain(grid.Rows, r => ((EventInfo)r.DataItem).CaseNo == "2024000002");
            Assert.Equal(Visibility.Collapsed, Named<Image>("imgAdd").Visibility);
            // Of the template columns, only 详情 and 定位 stay visible, in that order; the other
            // action columns are hidden.
            Assert.Equal(new[] { "详情", "定位" }, grid.Columns.OfType<DataGridTemplateColumn>().Where(c => c.Visibility == Visibility.Visible).Select(c => c.Header));
            Opened<ShowDetail>();
            // The read-only detail hides its modify button.
            Assert.Equal(Visibility.Collapsed, Named<Button>("btnModify").Visibility);
        }

        // ---- own password (PasswordManager with MemberServiceClient) ----

        [Theory]
        [InlineData("admin", "", "", "新密码不能为空！")]
        [InlineData("admin", "abc123", "abc124", "新密码与确认密码输入不一致，请检查！")]
        [InlineData("wrong", "abc123", "abc123", "原密码错误，请重新输入！")]
        public void PasswordIsRefused(string old, string password, string confirm, string message)
        {
            PasswordManager screen = ChangePassword(old, password, confirm);
            WaitForMessage(message);
            // A refused change keeps the password screen open.
            Assert.Contains(screen.Tag as UIElement, OpenWindows.All);
        }

        [Fact]
        public void PasswordIsChanged()
        {
            PasswordManager screen = ChangePassword("admin", "k9-2024", "k9-2024");
            WaitForMessage("密码修改成功！");
            Assert.DoesNotContain(screen.Tag as UIElement, OpenWindows.All);
            // Cleared so that the second wait has to see a new success message.
            System.Windows.MessageBox.LastMessage = null;
            // Changes the password back to "admin", which the other password tests use as the old
            // password.
            ChangePassword("k9-2024", "admin", "admin");        // the new password is the one asked for now
            WaitForMessage("密码修改成功！");
        }

        [Fact]
        public void PasswordChangeThatFailsIsShown()
        {
            Session.PatrolServerURL = "http://127.0.0.1:1/patrol";      // the server is down
            PasswordManager screen = ChangePassword("admin", "abc123", "abc123");
            WaitUntil(() => System.Windows.MessageBox.LastMessage != null, "failure shown");
            Assert.Contains(screen.Tag as UIElement, OpenWindows.All);
        }

        /// <summary>
        /// Opens the screen in a 400 by 300 popup, fills the three boxes and presses OK. It returns
        /// without waiting for the outcome, so callers wait for the message themselves.
        /// </summary>
        static PasswordManager ChangePassword(string old, string password, string confirm)
        {
            BaseToolBar.BaseViewManager.OpenModalPopupBox1(new PasswordManager(), "修改密码", false, PopupBoxEffect.FadeWhiteDown, 400, 300);
            PasswordManager screen = Opened<PasswordManager>();
            Named<PasswordBox>("pwdOldPassword").Password = old;
            Named<PasswordBox>("pwdNewPassword").Password = password;
            Named<PasswordBox>("pwdConfirmPassword").Password = confirm;
            Named<Button>("btnOk").UserClick();
            return screen;
        }
    }
}
