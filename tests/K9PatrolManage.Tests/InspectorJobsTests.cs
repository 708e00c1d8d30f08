/*
 * UI tests for the patrol module that act as the user does, on inspectors, handsets, an
 * inspector's trace and the work statistics. They click named elements, fill forms and wait on the
 * dispatcher until grids, markers, map graphics or message boxes show the expected state. The
 * JobSteps helpers locate windows by title, cells by row item, and markers and map layers through
 * the host's static BaseToolBar and Session objects. Each test gets a fresh host from its
 * constructor, which also clears the last message, and Dispose closes every open window. Some
 * tests change server rows or session values and undo them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using C1.Silverlight.DataGrid;
using GDev.PopupBox;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;
using SessionManage;
using Xunit;
using static K9PatrolManage.Tests.ModuleHost;
using Zondy.MapGIS.CIVClient;
using static K9PatrolManage.Tests.JobSteps;

namespace K9PatrolManage.Tests
{
    /// <summary>The user's steps that the job tests share.</summary>
    internal static class JobSteps
    {
        public static BoxPage Box(string title)
        {
            // LastOrDefault picks the newest open window with that title when several share it,
            // and gives null when none is open.
            return OpenWindows.All.OfType<BoxPage>().LastOrDefault(b => b.Title == title);
        }

        /// <summary>Waits for the box with that title to open and returns it.</summary>
        public static BoxPage Opens(string title)
        {
            // WaitUntil fails the test with the title as its message if the box does not appear
            // within the dispatcher wait.
            WaitUntil(() => Box(title) != null, title);
            return Box(title);
        }

        /// <summary>The element in the grid row whose item matches.</summary>
        public static T InRow<T>(C1DataGrid grid, Func<object, bool> item, Func<T, bool> match) where T : DependencyObject
        {
            // First throws when no row holds a matching item, so a wrong item predicate fails the
            // test here instead of returning null.
            DataGridRow row = grid.Rows.First(r => item(r.DataItem));
            // Searches each column's cell presenter depth-first through the visual tree, skipping
            // columns with no presenter; the first cell that holds a matching element wins, and
            // First throws if none does.
            return grid.Columns.Select(c => row.GetCellPresenter(c)).Where(p => p != null)
                .Select(p => ModuleHost.Find(p, match)).First(e => e != null);
        }

        public static GraphicsLayer Layer(string id)
        {
            // The cast throws if the layer with that id is not a GraphicsLayer; the host setup
            // adds the trace, time and draw layers as graphics layers.
            return (GraphicsLayer)BaseToolBar.DrawMap.Layers[id];
        }

        /// <summary>The lines of the trace drawn: one path for each pair of neighbouring points, and each bridge between stretches.</summary>
        public static int TracePaths()
        {
            // Only polyline geometries count, and each contributes its number of paths, so 12
            // points in one stretch give 11 paths.
            return Layer("patrolTraceLayer").Graphics.Select(g => g.Geometry).OfType<Zondy.MapGIS.CIVClient.Geometry.Polyline>().Sum(l => l.Paths.Count);
        }

        public static T Open<T>(T screen, string title) where T : UIElement
        {
            // The same screen instance comes back so the caller can search it by name right away.
            BaseToolBar.BaseViewManager.OpenModalPopupBox(screen, title, false, PopupBoxEffect.FadeWhiteDown);
            return screen;
        }

        public static List<PatrolMen> Markers()
        {
            // Builds a fresh list on each call, so it reflects the canvas as it is now.
            return Session.CanvasPatrolmen.Children.OfType<PatrolMen>().ToList();
        }

        public static PatrolMen Marker(string name)
        {
            // SingleOrDefault gives null while the marker is not drawn yet, and throws if two
            // markers carry the same name.
            return Markers().SingleOrDefault(m => m.thisMan.PTMen_Name == name);
        }

        /// <summary>Opens the monitoring bar and shows the inspectors on the map.</summary>
        public static BoxPage ShowMen()
        {
            ViewManager vm = BaseToolBar.BaseViewManager;
            // The bar is opened through OpenModalPopupBox1, so it is found by its title right
            // after.
            vm.OpenModalPopupBox1(new TraceManager(vm), "巡检监控", false, PopupBoxEffect.FadeWhiteDown, 300, 80);
            BoxPage bar = Box("巡检监控");
            // The click only starts loading; the wait below returns once both expected inspectors
            // have markers on the canvas.
            Named<Image>(bar, "imgShowMen").UserClick();
            WaitUntil(() => Marker("王五") != null && Marker("赵六") != null, "both inspectors on the map");
            return bar;
        }

        /// <summary>The user points at the marker, which shows its buttons, and clicks one.</summary>
        public static void Press(PatrolMen marker, string button)
        {
            // Pointing at the marker image comes first, since the marker shows its buttons only
            // then.
            Named<Image>(marker, "_image").UserMouseEnter();
            Named<Button>(marker, button).UserClick();
        }
    }

    /// <summary>Inspectors, handsets, an inspector's trace and the work statistics, as the user does them.</summary>
    public class InspectorJobsTests : IClassFixture<PatrolServerFixture>, IDisposable
    {
        /// <summary>
        /// Taken after Start, so it is the view manager this test's host setup just created.
        /// </summary>
        readonly ViewManager vm;
        /// <summary>
        /// Kept so tests can run SQL on the fixture's database to force failures or hide rows.
        /// </summary>
        readonly PatrolServerFixture server;

        public InspectorJobsTests(PatrolServerFixture server)
        {
            this.server = server;
            // xUnit builds a new instance for each test, so this resets the session, the map, the
            // view manager and the last message before every test.
            ModuleHost.Start(server);
            vm = BaseToolBar.BaseViewManager;
        }

        public void Dispose()
        {
            // Runs after each test, so one test's windows never stay open for the next.
            ModuleHost.CloseAll();
        }

        C1DataGrid Inspectors(Func<Model.PatrolMenMod, bool> listed)
        {
            // Opens the inspector manager at the view manager's height, with the shared map and a
            // new panel, and takes its grid.
            C1DataGrid grid = Named<C1DataGrid>(Open(new PatrolMenManage(vm.ActualHeight, vm, BaseToolBar.DrawMap, new StackPanel()), "巡检员管理"), "_dataGrid");
            // The predicate lets a caller wait for a given inspector to load; passing m => true
            // waits for any row.
            WaitUntil(() => grid.Rows.Any(r => listed((Model.PatrolMenMod)r.DataItem)), "inspector listed");
            return grid;
        }

        C1DataGrid Handsets(Func<Model.PhoneMod, bool> listed)
        {
            // Same pattern as Inspectors, for the handset manager.
            C1DataGrid grid = Named<C1DataGrid>(Open(new PhoneManage(vm.ActualHeight, vm), "手持端管理"), "_dataGrid");
            WaitUntil(() => grid.Rows.Any(r => listed((Model.PhoneMod)r.DataItem)), "handset listed");
            return grid;
        }

        /// <summary>A new handset (through the module's proxy), by its number.</summary>
        int NewHandset(string number)
        {
            // The add reply is not checked; the lookup below fails instead if the number did not
            // get stored.
            Server<ErrorMsg>((c, done) => { c.AddPhoneCompleted += (s, e) => done.SetResult(e.Result); c.AddPhoneAsync(new PhoneMod { strPhone_Number = number }); });
            // Reads the whole handset list and takes the one with this number; Single throws if it
            // is missing or listed twice, and the unique suffix keeps numbers distinct between
            // tests.
            return Server<System.Collections.Generic.List<PhoneMod>>((c, done) => { c.GetPhoneCompleted += (s, e) => done.SetResult(e.phones); c.GetPhoneAsync(); })
                .Single(p => p.strPhone_Number == number).nPhone_Id;
        }

        void NewInspector(string name, int phoneId)
        {
            // Asserts success, so a refused add stops the test before any UI step; tests that need
            // no handset of their own pass 0.
            Assert.Equal(ErrorMsg.Success, Server<ErrorMsg>((c, done) =>
            {
                c.AddPatrolMenCompleted += (s, e) => done.SetResult(e.Result);
                // The login is "login" plus the name and the password is "pwd".
                c.AddPatrolMenAsync(new PatrolMenMod { strPTMen_Name = name, nPTMen_PhoneID = phoneId }, "login" + name, "pwd", 1);
            }));
        }

        static string Unique()
        {
            // The first 8 hex digits of a GUID without hyphens, e.g. "3f2a9c1d", so "139" +
            // Unique() is an 11-character number.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // Manage inspectors.

        [Fact]
        public void AddedInspectorWithPhotoIsListedAndShowsThePhoto()
        {
            // Unique suffixes keep the name and number from clashing with rows left by earlier
            // runs.
            string name = "钱" + Unique(), phone = "139" + Unique();
            NewHandset(phone);
            C1DataGrid grid = Inspectors(m => true);
            Named<Image>(Box("巡检员管理"), "imgAdd").UserClick();
            BoxPage form = Opens("添加巡检员");
            ComboBox depts = Named<ComboBox>(form, "combxPTManDept"), phones = Named<ComboBox>(form, "combxPTManPhoneNum");
            // The form loads its lists on its own, so the test waits until departments are past
            // the first entry and the new handset's number is offered.
            WaitUntil(() => depts.Items.Count > 1 && phones.Items.Cast<ComboBoxItem>().Any(i => Equals(i.Content, phone)), "departments and phones");
            Named<TextBox>(form, "txtPTManName").Text = name;
            Named<TextBox>(form, "txtLoginName").Text = "login" + name;
            Named<TextBox>(form, "txtLoginPwd").Text = "secret";
            // The assert below expects index 1 to be the host user's department.
            depts.SelectedIndex = 1;
            phones.SelectedItem = phones.Items.Cast<ComboBoxItem>().Single(i => Equals(i.Content, phone));
            string photo = Path.Combine(Path.GetTempPath(), Unique() + ".png");
            // A short made-up photo file; its bytes are compared later with what the server hands
            // back.
            File.WriteAllBytes(photo, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3 });
            // Queues the path, which the next open-file dialog returns instead of asking.
            OpenFileDialog.ChooseNext(photo);
            Named<Button>(form, "btChooseFile").UserClick();
            // The upload has to succeed before submitting; submitting a chosen file that was not
            // uploaded is refused.
            Named<Button>(form, "btnUpload").UserClick();
            WaitForMessage("上传成功！");
            Named<Button>(form, "btnSubInfo").UserClick();
            WaitForMessage("更新成功!");
            // Checked right after the message, so the form closes as part of a successful submit.
            Assert.Null(Box("添加巡检员"));

            WaitUntil(() => grid.Rows.Any(r => ((Model.PatrolMenMod)r.DataItem).PTMen_Name == name), "new inspector listed");
            Model.PatrolMenMod added = (Model.PatrolMenMod)grid.Rows.Single(r => ((Model.PatrolMenMod)r.DataItem).PTMen_Name == name).DataItem;
            // Compares login name, department and handset number in one tuple.
            Assert.Equal(("login" + name, "巡检一队", phone), (added.StrPTMen_Logname, added.PTMen_Dept, added.PTMen_PhoneNum));
            // b => true takes the first hyperlink in the row, which opens the detail.
            InRow<HyperlinkButton>(grid, i => i == added, b => true).UserClick();
            C1.Silverlight.Imaging.C1Image shown = Named<C1.Silverlight.Imaging.C1Image>(Opens(name + " 的详细信息"), "photo");
            WaitUntil(() => shown.Source is BitmapImage, "photo shown");
            using (System.Net.Http.HttpClient http = new System.Net.Http.HttpClient())
                Assert.Equal(File.ReadAllBytes(photo), http.GetByteArrayAsync(((BitmapImage)shown.Source).UriSource).Result);     // served where the detail asks
            File.Delete(photo);
        }

        [Fact]
        public void EditedInspectorIsRenamedThenDeleted()
        {
            string name = "孙" + Unique();
            // Created through the proxy so the test starts from a row it owns.
            NewInspector(name, 0);
            C1DataGrid grid = Inspectors(m => m.PTMen_Name == name);
            InRow<Button>(grid, i => ((Model.PatrolMenMod)i).PTMen_Name == name, b => Equals(b.Content, "编辑")).UserClick();
            BoxPage form = Opens("编辑 " + name + " 基本信息");
            // A blank that is only a space counts as no name; the message is asserted without
            // waiting, so that check runs synchronously.
            Named<TextBox>(form, "txtPTManName").Text = " ";
            Named<Button>(form, "btnSubInfo").UserClick();
            Assert.Equal("请输入巡检员姓名！", MessageBox.LastMessage);
            Named<TextBox>(form, "txtPTManName").Text = name + "新";
            Named<Button>(form, "btnSubInfo").UserClick();
            WaitForMessage("编辑成功！");
            WaitUntil(() => grid.Rows.Any(r => ((Model.PatrolMenMod)r.DataItem).PTMen_Name == name + "新"), "renamed");
            InRow<Button>(grid, i => ((Model.PatrolMenMod)i).PTMen_Name == name + "新", b => Equals(b.Content, "编辑")).UserClick();
            form = Opens("编辑 " + name + "新 基本信息");
            // The test assembly serves as a chosen file that was never uploaded.
            OpenFileDialog.ChooseNext(typeof(InspectorJobsTests).Assembly.Location);
            Named<Button>(form, "btChooseFile").UserClick();
            Named<Button>(form, "btnSubInfo").UserClick();
            Assert.Equal("所选文件未上传，请先上传！", MessageBox.LastMessage);

            // Queues OK for the confirmation that the delete button asks.
            MessageBox.AnswerNext(MessageBoxResult.OK);
            InRow<Button>(grid, i => ((Model.PatrolMenMod)i).PTMen_Name == name + "新", b => Equals(b.Content, "删除")).UserClick();
            Assert.Equal("确认删除巡检员 " + name + "新 ?", MessageBox.LastMessage);
            WaitForMessage("删除成功!");
            Assert.DoesNotContain(grid.Rows, r => ((Model.PatrolMenMod)r.DataItem).PTMen_Name == name + "新");
            // Reopens the manager so the check below reads a fresh load from the server, not the
            // grid the delete edited in place.
            ModuleHost.CloseAll();
            Inspectors(m => true);
            Assert.DoesNotContain(Named<C1DataGrid>(Box("巡检员管理"), "_dataGrid").Rows, r => ((Model.PatrolMenMod)r.DataItem).PTMen_Name == name + "新");
        }

        [Fact]
        public void PhotoUploadedOnEditShowsInTheDetailFromTheMarker()
        {
            string photo = Path.Combine(Path.GetTempPath(), Unique() + ".png");
            // The same made-up photo bytes as in the add test.
            File.WriteAllBytes(photo, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3 });
            C1DataGrid grid = Inspectors(m => m.PTMen_Name == "王五");
            InRow<Button>(grid, i => ((Model.PatrolMenMod)i).PTMen_Name == "王五", b => Equals(b.Content, "编辑")).UserClick();
            BoxPage form = Opens("编辑 王五 基本信息");
            OpenFileDialog.ChooseNext(photo);
            Named<Button>(form, "btChooseFile").UserClick();
            Named<Button>(form, "btnUpload").UserClick();
            WaitForMessage("上传成功！");
            Named<Button>(form, "btnSubInfo").UserClick();
            WaitUntil(() => Box("编辑 王五 基本信息") == null, "edit done");
            // The local file is gone before the detail is opened, so the photo shown there can
            // only come from the server.
            File.Delete(photo);
            ModuleHost.CloseAll();

            // Cleared so the Close at the end acts on the window this test opens; the test relies
            // on the marker's info button setting the field again.
            TraceManager.patrolmen = null;
            ShowMen();
            Press(Marker("王五"), "InfoBtn");
            C1.Silverlight.Imaging.C1Image shown = Named<C1.Silverlight.Imaging.C1Image>(Opens("王五 的详细信息"), "photo");
            WaitUntil(() => shown.Source is BitmapImage, "photo shown");
            // Closing through the field also checks that the marker's button set it.
            TraceManager.patrolmen.Close();
        }

        /// <summary>The add form's checks, in the order it makes them; the server refuses an empty login name and password.</summary>
        [Theory]
        [InlineData("", false, false, false, "x", "请输入巡检员姓名！")]
        [InlineData("甲", false, false, false, "x", "请选择部门!")]
        [InlineData("甲", true, false, false, "x", "请选择手机!")]
        [InlineData("甲", true, true, true, "x", "所选文件未上传，请先上传！")]
        [InlineData("甲", true, true, false, "", "添加失败!")]
        public void InspectorFormRefuses(string name, bool dept, bool phone, bool fileNotUploaded, string login, string message)
        {
            // Each case adds its own handset so the phone list has a second entry for index 1.
            NewHandset("137" + Unique());
            Inspectors(m => true);
            Named<Image>(Box("巡检员管理"), "imgAdd").UserClick();
            BoxPage form = Opens("添加巡检员");
            ComboBox depts = Named<ComboBox>(form, "combxPTManDept"), phones = Named<ComboBox>(form, "combxPTManPhoneNum");
            // Waits for both lists to load past the first entry; unlike the add test it needs no
            // particular number.
            WaitUntil(() => depts.Items.Count > 1 && phones.Items.Count > 1, "departments and phones");
            Named<TextBox>(form, "txtPTManName").Text = name;
            Named<TextBox>(form, "txtLoginName").Text = login;
            Named<TextBox>(form, "txtLoginPwd").Text = login;
            // Each row fills one more field than the row before, so it hits the next check; e.g.
            // the third row has name and department but no phone.
            if (dept) depts.SelectedIndex = 1;
            if (phone) phones.SelectedIndex = 1;
            // A chosen but not uploaded file is refused before the server is asked.
            if (fileNotUploaded)
            {
                OpenFileDialog.ChooseNext(typeof(InspectorJobsTests).Assembly.Location);
                Named<Button>(form, "btChooseFile").UserClick();
            }
            // With login and password both "", every local check passes and only the server's
            // refusal remains.
            Named<Button>(form, "btnSubInfo").UserClick();
            WaitForMessage(message);
            // A refused submit always leaves the form open.
            Assert.NotNull(Box("添加巡检员"));
        }

        /// <summary>A photo chosen after an upload is not the uploaded one; a photo the upload fails for is not uploaded.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void InspectorPhotoNotUploadedIsRefused(bool refusedByServer)
        {
            // Each case makes its own inspector, so editing does not disturb shared rows.
            string name = "吴" + Unique(), photo = Path.Combine(Path.GetTempPath(), Unique() + ".png");
            File.WriteAllBytes(photo, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3 });
            NewInspector(name, 0);
            C1DataGrid grid = Inspectors(m => m.PTMen_Name == name);
            InRow<Button>(grid, i => ((Model.PatrolMenMod)i).PTMen_Name == name, b => Equals(b.Content, "编辑")).UserClick();
            BoxPage form = Opens("编辑 " + name + " 基本信息");
            // With false the photo uploads; with true the upload is answered with some other
            // message than success.
            OpenFileDialog.ChooseNext(refusedByServer ? typeof(InspectorJobsTests).Assembly.Location : photo);      // not an image: the server refuses it
            Named<Button>(form, "btChooseFile").UserClick();
            // Cleared so the wait below sees the upload's answer and not an earlier message.
            MessageBox.LastMessage = null;
            Named<Button>(form, "btnUpload").UserClick();
            WaitUntil(() => MessageBox.LastMessage != null, "upload answered");
            Assert.Equal(refusedByServer, MessageBox.LastMessage != "上传成功！");
            if (!refusedByServer)
            {
                // A second choice after a good upload replaces it, so the submit below still has
                // no uploaded file.
                OpenFileDialog.ChooseNext(typeof(InspectorJobsTests).Assembly.Location);
                Named<Button>(form, "btChooseFile").UserClick();
            }
            Named<Button>(form, "btnSubInfo").UserClick();
            // Both cases end on the same refusal, asserted without waiting.
            Assert.Equal("所选文件未上传，请先上传！", MessageBox.LastMessage);
            File.Delete(photo);
        }

        [Fact]
        public void DisplayControlListsTheInspectorsWithNoFlagsKept()
        {
            // Changes host state that later tests read, so the finally block restores it.
            Session.PatrolMenShowFlg = null;             // the host keeps no show flags yet
            try
            {
                // The bar's imgEndDelete image opens the display control window.
                Named<Image>(Open(new TraceManager(vm), "巡检监控"), "imgEndDelete").UserClick();
                C1.Silverlight.C1TreeView tree = Named<C1.Silverlight.C1TreeView>(Opens("巡线员显示控制"), "patrolMenTree");
                // The tree has two levels; the inspector is sought among the children of the top
                // items, by its header's text.
                WaitUntil(() => tree.Items.Cast<C1.Silverlight.C1TreeViewItem>().SelectMany(d => d.Items.Cast<C1.Silverlight.C1TreeViewItem>())
                    .Any(m => ((PatrolMenControl.ItemHeader)m.Header).Text == "王五"), "王五 in the tree");
            }
            finally
            {
                // Puts back an empty dictionary only if the screen left the field null.
                if (Session.PatrolMenShowFlg == null) Session.PatrolMenShowFlg = new Dictionary<int, bool>();
            }
        }

        // An inspector's detail, with the trace shown at once or replayed.

        BoxPage WangWusDetail(int daysBack)
        {
            // Opens the manager, then the detail through the row's hyperlink.
            C1DataGrid grid = Inspectors(m => m.PTMen_Name == "王五");
            InRow<HyperlinkButton>(grid, i => ((Model.PatrolMenMod)i).PTMen_Name == "王五", b => true).UserClick();
            BoxPage detail = Opens("王五 的详细信息");
            // Start and finish are the same day, daysBack days before today.
            Named<C1.Silverlight.DateTimeEditors.C1DateTimePicker>(detail, "pickStart").DateTime = DateTime.Today.AddDays(-daysBack);
            Named<C1.Silverlight.DateTimeEditors.C1DateTimePicker>(detail, "pickFinish").DateTime = DateTime.Today.AddDays(-daysBack);
            return detail;
        }

        [Fact]
        public void DetailShowsTheTraceOfTheDayAndKeepsItOnPan()
        {
            // Two days back is the day these tests expect a trace of 12 points on.
            Named<Button>(WangWusDetail(2), "btnShowTrace").UserClick();
            // Showing the trace closes both the detail and the manager before drawing.
            Assert.Null(Box("王五 的详细信息"));
            Assert.Null(Box("巡检员管理"));
            WaitUntil(() => TracePaths() == 11, "12 points drawn");
            // Start and end: a time label and a marker each.
            Assert.Equal(4, Layer("patrolTimeLayer").Graphics.Count);
            BaseToolBar.DrawMap.PanTo(new Zondy.MapGIS.CIVClient.Geometry.MapPoint(1300, 3300));
            // Lets the handlers queued by the pan run before the count is taken again.
            RunQueued("the map's extent events");
            // The same 11 paths after the pan show the trace was neither lost nor drawn twice.
            Assert.Equal(11, TracePaths());
        }

        [Fact]
        public void DetailReplaysTheTraceToItsEnd()
        {
            BoxPage detail = WangWusDetail(1);
            // The speed box takes a number; a non-numeric text is refused in DetailRefuses.
            Named<TextBox>(detail, "AnimationRadio").Text = "10";
            Named<Button>(detail, "btnPerformTrace").UserClick();
            WaitUntil(() => Session.CanvasPatrolAnimation.Children.OfType<PatrolMen>().Any(), "walking figure");
            // The first animation child is the walking figure, and it is under way while the trace
            // is drawn.
            Assert.True(((PatrolMen)Session.CanvasPatrolAnimation.Children[0]).OnTheWay);
            Assert.True(TracePaths() > 0);
            // The replay ends when the trace is cleared and the animation flag is set; both canvas
            // and trace layer are then empty.
            WaitUntil(() => Session.PatrolTraceCleared == TraceForm.Null && Session.AnimatedPatrolCleared, "replay ends");
            Assert.Empty(Session.CanvasPatrolAnimation.Children);
            Assert.Empty(Layer("patrolTraceLayer").Graphics);
        }

        [Theory]
        [InlineData("btnPerformTrace", "快", 1, "请输入正确数字以控制巡检员运动速度！")]
        [InlineData("btnShowTrace", "1", 30, "此段时间无巡检员轨迹信息!")]
        public void DetailRefuses(string button, string speed, int daysBack, string message)
        {
            // Row one gives a non-numeric speed; row two picks a day thirty days back with no
            // trace.
            BoxPage detail = WangWusDetail(daysBack);
            Named<TextBox>(detail, "AnimationRadio").Text = speed;
            Named<Button>(detail, button).UserClick();
            WaitForMessage(message);
        }

        // Manage handsets.

        [Fact]
        public void AddedHandsetIsListedAndEdited()
        {
            string number = "135" + Unique();
            // m => true waits for any row, since the new handset is added through the form.
            C1DataGrid grid = Handsets(p => true);
            Named<Image>(Box("手持端管理"), "imgAdd").UserClick();
            BoxPage form = Opens("添加手持端");
            Named<TextBox>(form, "txtPhoneNumber").Text = number;
            Named<TextBox>(form, "txtPhoneFacatory").Text = "华为";
            Named<Button>(form, "btnSubInfo").UserClick();
            WaitForMessage("添加成功！");
            Assert.Null(Box("添加手持端"));
            // The form closes on success; the new number then turns up in the same grid.
            WaitUntil(() => grid.Rows.Any(r => ((Model.PhoneMod)r.DataItem).Phone_Number == number), "added handset listed");

            InRow<Button>(grid, i => ((Model.PhoneMod)i).Phone_Number == number, b => Equals(b.Content, "编辑")).UserClick();
            form = Opens("编辑 " + number + " 详细信息");
            MessageBox.LastMessage = null;
            Named<TextBox>(form, "txtPhoneNumber").Text = "";
            Named<Button>(form, "btnSubInfo").UserClick();
            // Gives the form half a second of dispatcher time to answer before checking that
            // nothing was shown.
            Dispatcher.RunUntil(null, TimeSpan.FromSeconds(0.5));
            Assert.Null(MessageBox.LastMessage);          // an empty number is silently refused
            Named<TextBox>(form, "txtPhoneNumber").Text = number;
            Named<TextBox>(form, "txtPhoneRemark").Text = "备用";
            Named<Button>(form, "btnSubInfo").UserClick();
            WaitForMessage("编辑成功！");
            WaitUntil(() => grid.Rows.Any(r => ((Model.PhoneMod)r.DataItem).Phone_Number == number && ((Model.PhoneMod)r.DataItem).Phone_Remark == "备用"), "edit listed");
        }

        [Theory]
        [InlineData(false, "确认删除手持端 {0} ?")]
        [InlineData(true, "手持端 {0} 正在使用，确认删除？")]
        public void DeletedHandsetLeavesTheList(bool inUse, string question)
        {
            string number = "136" + Unique();
            // The id is needed only when an inspector is given the handset.
            int id = NewHandset(number);
            // A handset held by an inspector gets a different confirm question.
            if (inUse) NewInspector("周" + Unique(), id);
            C1DataGrid grid = Handsets(p => p.Phone_Number == number);
            MessageBox.AnswerNext(MessageBoxResult.OK);
            InRow<Button>(grid, i => ((Model.PhoneMod)i).Phone_Number == number, b => Equals(b.Content, "删除")).UserClick();
            // The {0} in each question is replaced with the handset's number.
            Assert.Equal(string.Format(question, number), MessageBox.LastMessage);
            WaitForMessage("删除成功！");
            // Waits until no row has the number, as the grid reloads after the delete.
            WaitUntil(() => grid.Rows.All(r => ((Model.PhoneMod)r.DataItem).Phone_Number != number), "handset gone");
        }

        [Fact]
        public void HandsetDeleteThatFailsIsShown()
        {
            string number = "138" + Unique();
            NewHandset(number);
            // A database trigger aborts every delete on the handset table with that text, which
            // the screen should show.
            server.Execute("CREATE TRIGGER 删除失败 BEFORE DELETE ON 手持端 BEGIN SELECT RAISE(ABORT, '数据库忙'); END");     // the server fails the delete
            try
            {
                C1DataGrid grid = Handsets(p => p.Phone_Number == number);
                MessageBox.AnswerNext(MessageBoxResult.OK);
                InRow<Button>(grid, i => ((Model.PhoneMod)i).Phone_Number == number, b => Equals(b.Content, "删除")).UserClick();
                WaitUntil(() => MessageBox.LastMessage.Contains("数据库忙"), "failure shown");
            }
            finally
            {
                // Dropped in finally so later tests can delete handsets again.
                server.Execute("DROP TRIGGER 删除失败");
            }
        }

        // Inspector work statistics.

        static string Distance(C1DataGrid grid, string man)
        {
            // Single throws if the inspector has no row, or more than one; the distance is text,
            // so tests compare it with strings.
            return grid.Rows.Select(r => (PatrolManStatistics)r.DataItem).Single(s => s.PATROLMANNAME == man).TRACEDISTANCE;
        }

        [Fact]
        public void StatisticsOfDaysMonthsAndYearsAreListedAndExported()
        {
            PatrolManAnalyzer screen = Open(new PatrolManAnalyzer(), "巡检统计");
            C1DataGrid grid = Named<C1DataGrid>(screen, "dgManAnalyzer");
            // The screen opens on today's figures, so the test waits for today's distance first.
            WaitUntil(() => grid.Rows.Count > 0 && Distance(grid, "王五") == "550", "today's statistics");
            Named<DatePicker>(screen, "dpStart").SelectedDate = DateTime.Today.AddDays(-1);
            Named<DatePicker>(screen, "dpEnd").SelectedDate = DateTime.Today.AddDays(-1);
            Named<Button>(screen, "btnOk").UserClick();
            WaitUntil(() => Distance(grid, "王五") == "950", "yesterday's statistics");
            // Joins the text of every cell in the inspector's row with spaces, in column order, so
            // a whole row is checked at once.
            Func<string, string> shown = man => string.Join(" ", grid.Columns.Select(c => ((TextBlock)grid.Rows.Single(r => ((PatrolManStatistics)r.DataItem).PATROLMANNAME == man).GetCellPresenter(c).CellContent).Text));
            Assert.Equal("王五 2/3/1 2/2/1 2 1 1 950 75", shown("王五"));
            Assert.Equal("赵六 0/0/0 0/0/0 0 1 0 180 30", shown("赵六"));        // his anomaly of yesterday was cancelled
            ComboBox type = Named<ComboBox>(screen, "cmbType"), years = Named<ComboBox>(screen, "YearComboBox");
            // Index 1 of the type list asks for a year and a month; index 2 asks for a year alone,
            // as StatisticsRefuse shows.
            type.SelectedIndex = 1;
            years.SelectedIndex = 0;                        // ten years ago: nothing done then
            Named<ComboBox>(screen, "MonthComboBox").SelectedIndex = 0;
            Named<Button>(screen, "btnOk").UserClick();
            WaitUntil(() => Distance(grid, "王五") == "0", "a month without work");
            type.SelectedIndex = 2;
            years.SelectedIndex = years.Items.Count - 1;    // this year, today included
            Named<Button>(screen, "btnOk").UserClick();
            // This year includes today, so the distance is at least today's.
            WaitUntil(() => int.Parse(Distance(grid, "王五")) >= 550, "this year's statistics");

            string file = Path.Combine(Path.GetTempPath(), Unique() + ".xls");
            // Queues the path for the next save dialog.
            SaveFileDialog.ChooseNext(file);
            Named<Image>(Box("巡检统计"), "btnExport").UserClick();
            WaitForMessage("输出完成！");
            string exported = File.ReadAllText(file);
            Assert.Contains("里程数(米)", exported);
            // The exported file must carry the distance the grid shows now, i.e. this year's.
            Assert.Contains(Distance(grid, "王五"), exported);
            File.Delete(file);
        }

        [Fact]
        public void StatisticsOfDaysPickedInReverse()
        {
            PatrolManAnalyzer screen = Open(new PatrolManAnalyzer(), "巡检统计");
            C1DataGrid grid = Named<C1DataGrid>(screen, "dgManAnalyzer");
            WaitUntil(() => grid.Rows.Count > 0 && Distance(grid, "王五") == "550", "today's statistics");
            Named<DatePicker>(screen, "dpStart").SelectedDate = DateTime.Today.AddDays(-1);
            // The end date is before the start date; the screen still answers with a total over
            // the two days.
            Named<DatePicker>(screen, "dpEnd").SelectedDate = DateTime.Today.AddDays(-2);
            Named<Button>(screen, "btnOk").UserClick();
            WaitUntil(() => Distance(grid, "王五") == "1500", "the two days' statistics");
        }

        [Fact]
        public void StatisticsThatFailAreShown()
        {
            // No reset is needed, since the next test's constructor sets the URL again.
            Session.PatrolServerURL = "http://127.0.0.1:1/patrol";      // the server is down
            Open(new PatrolManAnalyzer(), "巡检统计");
            WaitUntil(() => MessageBox.LastMessage != null, "failure shown");
        }

        [Fact]
        public void StatisticsWithNoRowsAreExported()
        {
            // Negating the user ID twice restores it, e.g. 5 becomes -5 and then 5, so the finally
            // block runs the same statement.
            server.Execute("UPDATE 巡检员 SET 用户ID = -用户ID");      // no inspector among the users: no rows
            try
            {
                PatrolManAnalyzer screen = Open(new PatrolManAnalyzer(), "巡检统计");
                // With no rows to wait on, the test waits for the loading panel to collapse
                // instead.
                WaitUntil(() => Named<PanelManage.Loading>(screen, "pmLoad").Visibility == Visibility.Collapsed, "today's statistics");
                Assert.Null(Named<C1DataGrid>(screen, "dgManAnalyzer").ItemsSource);
                string file = Path.Combine(Path.GetTempPath(), Unique() + ".xls");
                SaveFileDialog.ChooseNext(file);
                Named<Image>(Box("巡检统计"), "btnExport").UserClick();
                WaitForMessage("输出完成！");
                // Even with no rows, the export writes a workbook file.
                Assert.Contains("Workbook", File.ReadAllText(file));
                File.Delete(file);
            }
            finally
            {
                server.Execute("UPDATE 巡检员 SET 用户ID = -用户ID");
            }
        }

        /// <summary>In December no later month of this year can be picked, so that check cannot be reached then.</summary>
        [Theory]
        [InlineData(1, false, "请先选择年和月后,再进行查询操作,谢谢")]
        [InlineData(2, false, "请先选择年后,再进行查询操作,谢谢")]
        [InlineData(1, true, "所选日期大于当前日期,无法进行统计,谢谢")]
        public void StatisticsRefuse(int mode, bool nextMonth, string message)
        {
            // Skips the later-month case in December, as the summary says.
            if (nextMonth && DateTime.Today.Month == 12) return;
            PatrolManAnalyzer screen = Open(new PatrolManAnalyzer(), "巡检统计");
            Named<ComboBox>(screen, "cmbType").SelectedIndex = mode;
            if (nextMonth)
            {
                ComboBox years = Named<ComboBox>(screen, "YearComboBox");
                years.SelectedIndex = years.Items.Count - 1;
                // The month index is set to today's month number, which the summary treats as a
                // month later than today in this year.
                Named<ComboBox>(screen, "MonthComboBox").SelectedIndex = DateTime.Today.Month;
            }
            Named<Button>(screen, "btnOk").UserClick();
            WaitForMessage(message);
        }
    }
}
