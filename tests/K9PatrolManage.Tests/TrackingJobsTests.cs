/*
 * Drives the live-position, trace-edit, replay, messaging and route-comparison features through
 * the UI, much as a user would, against the shared server fixture. Each test gets a fresh
 * instance: the constructor starts the host and clears the static session state that the marker
 * and trace code keep between runs, and Dispose closes the monitor window and every other window.
 * Tests then act through helpers such as ShowMen, Press, Named and WaitUntil, and check markers on
 * the session canvas, graphics in the map layers, message-box text and the trace points the server
 * has stored. Some groups instead construct PatrolmenCollection and PatrolTraceOpr directly and
 * check them with no server round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using C1.Silverlight.DateTimeEditors;
using C1.Silverlight.DataGrid;
using GDev.PopupBox;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;
using SessionManage;
using Xunit;
using static K9PatrolManage.Tests.ModuleHost;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Geometry;
using static K9PatrolManage.Tests.JobSteps;

namespace K9PatrolManage.Tests
{
    /// <summary>Live positions, trace deletion, messages and the route comparison, as the user does them.</summary>
    public class TrackingJobsTests : IClassFixture<PatrolServerFixture>, IDisposable
    {
        /// <summary>
        /// Assigned once per test in the constructor, after ModuleHost.Start has run.
        /// </summary>
        readonly ViewManager vm;
        readonly PatrolServerFixture server;

        public TrackingJobsTests(PatrolServerFixture server)
        {
            this.server = server;
            ModuleHost.Start(server);
            vm = BaseToolBar.BaseViewManager;
            // Static state is reset here because xUnit builds a new instance for each test but
            // static members carry over from one test to the next.
            TraceManager.patrolmen = null;
            Session.PatrolMenShowFlg.Clear();
            Session.CanvasPatrolmen.Children.Clear();
            // Resets the trace state that the replay tests wait on, so a test never starts by
            // seeing the previous test's final state.
            Session.PatrolTraceCleared = TraceForm.None;
        }

        public void Dispose()
        {
            // The monitor window is held in a static field, so it is closed here before the
            // general cleanup.
            if (TraceManager.patrolmen != null) TraceManager.patrolmen.Close();
            ModuleHost.CloseAll();
        }

        // Live inspector positions.

        [Fact]
        public void LivePositionsAreShownPolledAndHidden()
        {
            // Shortens the polling interval so that the timer's next round comes within a
            // WaitUntil.
            LocatePatrolMen.PatrolMenInterval = 1;
            BoxPage bar = ShowMen();
            // 王五's last position today; 赵六 is offline.
            Point at = BaseToolBar.DrawMap.MapToScreen(new MapPoint(1440, 3330));
            // The marker counts as in place only when its top-left corner is 60 to the left of and
            // 130 above the screen point of the last position.
            WaitUntil(() => Canvas.GetLeft(Marker("王五")) == at.X - 60 && Canvas.GetTop(Marker("王五")) == at.Y - 130, "王五 at his position");
            Assert.Equal("赵六当前离线", ToolTipService.GetToolTip(Named<Image>(Marker("赵六"), "_image")));
            // After the canvas is emptied, only the polling timer can bring the two markers back.
            Session.CanvasPatrolmen.Children.Clear();        // the next round, by the timer, puts them back
            WaitUntil(() => Markers().Count == 2, "the timer's next round");

            // The info button is hidden before any interaction, so Press has to reveal it before
            // clicking.
            Assert.Equal(Visibility.Collapsed, Named<Button>(Marker("王五"), "InfoBtn").Visibility);
            Press(Marker("王五"), "InfoBtn");
            Assert.NotNull(Opens("王五 的详细信息"));
            Press(Marker("王五"), "EventBtn");
            Assert.NotNull(Opens("王五上报的事件"));
            Press(Marker("王五"), "TraceBtn");
            WaitUntil(() => TracePaths() > 0, "today's trace");

            // Hiding must empty the markers and the trace layer at once.
            Named<Image>(bar, "imgHideMen").UserClick();
            Assert.Empty(Markers());
            Assert.Empty(Layer("patrolTraceLayer").Graphics);
            // The wait of 1.5 s spans more than one polling round, so the markers staying empty
            // shows the timer stopped and did not just miss a round.
            Dispatcher.RunUntil(null, TimeSpan.FromSeconds(1.5));
            Assert.Empty(Markers());
        }

        // Which inspectors are shown.

        [Fact]
        public void UncheckedInspectorLeavesTheMapAndComesBack()
        {
            ShowMen();
            // ClickOpens on this control is expected to bring up the display-control box that the
            // next line looks up by title.
            ModuleHost.ClickOpens("imgEndDelete");
            BoxPage choice = Box("巡线员显示控制");
            // The tree is filled from the server, so the test waits for a known inspector before
            // it looks for the department node.
            WaitUntil(() => ModuleHost.Find<PatrolMenControl.ItemHeader>(choice, h => h.Text == "赵六") != null, "inspector tree");
            Assert.NotNull(ModuleHost.Find<PatrolMenControl.ItemHeader>(choice, h => h.Text == "巡检二队"));
            CheckBox zhao = ModuleHost.Find<PatrolMenControl.ItemHeader>(choice, h => h.Text == "赵六").HeaderCheckBox;
            // Unchecking one inspector must remove only that inspector's marker; the other one
            // stays on the map.
            zhao.UserClick();
            WaitUntil(() => Marker("赵六") == null, "赵六 hidden");
            Assert.NotNull(Marker("王五"));
            zhao.UserClick();
            WaitUntil(() => Marker("赵六") != null, "赵六 shown again");
        }

        [Fact]
        public void NonAdministratorChoosesAmongItsDepartmentOnly()
        {
            // Clears the admin flag before the tree is built, so the tree is built for a
            // non-administrator.
            Session.UserInfo.IsAdmin = false;
            ShowMen();
            ModuleHost.ClickOpens("imgEndDelete");
            BoxPage choice = Box("巡线员显示控制");
            WaitUntil(() => ModuleHost.Find<PatrolMenControl.ItemHeader>(choice, h => h.Text == "王五") != null, "inspector tree");
            // An inspector outside the user's department must not appear in the tree at all.
            Assert.Null(ModuleHost.Find<PatrolMenControl.ItemHeader>(choice, h => h.Text == "赵六"));
        }

        // Deleting bad trace points.

        /// <summary>王五's trace points of today as stored, "time,x,y" each.</summary>
        static List<string> Stored()
        {
            // Reads inspector 3's trace from midnight to 23:59:59 today. Each value is a
            // '|'-separated list ending in '|', so "t1,1080,3060|t2,1120,3090|" becomes two
            // entries with no empty one at the end.
            return Server<Dictionary<DateTime, string>>((c, done) =>
            {
                c.GetHisLoctionCompleted += (s, e) => done.SetResult(e.Result);
                c.GetHisLoctionAsync(3, DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1), 0);
            }).Values.SelectMany(v => v.TrimEnd('|').Split('|')).ToList();
        }

        /// <summary>Shows 王五's trace of today from his marker and deletes the two points in the rectangle.</summary>
        BoxPage TodaysTraceLessTwoPoints(Envelope around, out int shown)
        {
            // Used by the commit and rollback tests, so each one starts from the same displayed
            // trace with two points removed.
            BoxPage bar = ShowMen();
            Press(Marker("王五"), "TraceBtn");
            WaitUntil(() => TracePaths() > 0, "today's trace");
            // For a trace of 12 points there are 11 paths; removing two points leaves 10 points
            // and 9 paths, which is shown - 2.
            shown = TracePaths();
            Named<Image>(bar, "imgStartDelete").UserClick();
            // UserDraw returns true only when a draw tool is armed, which is what the start-delete
            // click does.
            Assert.True(BaseToolBar.DrawObject.UserDraw(around));
            Assert.Equal(shown - 2, TracePaths());
            return bar;
        }

        [Fact]
        public void TracePointsInTheRectangleAreDeletedOnCommit()
        {
            int shown;
            // Read before the deletion so the stored points can be compared after the commit.
            List<string> stored = Stored();
            BoxPage bar = TodaysTraceLessTwoPoints(new Envelope(1070, 3050, 1130, 3100), out shown);     // (1080,3060) and (1120,3090)
            Named<Image>(bar, "imgCommitDelete").UserClick();
            WaitForMessage("删除成功！");
            // Only the two points inside the rectangle are gone, matched by the coordinate suffix
            // of each stored "time,x,y" entry; the remaining order is unchanged.
            Assert.Equal(stored.Where(p => !p.EndsWith(",1080,3060") && !p.EndsWith(",1120,3090")), Stored());
        }

        [Fact]
        public void RolledBackTracePointsReturnAndNothingIsLeftToCommit()
        {
            int shown;
            List<string> stored = Stored();
            BoxPage bar = TodaysTraceLessTwoPoints(new Envelope(1190, 3140, 1250, 3190), out shown);     // (1200,3150) and (1240,3180)
            // The first rollback puts every deleted point back on the map.
            Named<Image>(bar, "imgRollbackDelete").UserClick();
            Assert.Equal(shown, TracePaths());
            // A second rollback has nothing left to undo and says so.
            Named<Image>(bar, "imgRollbackDelete").UserClick();
            Assert.Equal("没有删除任何点！", MessageBox.LastMessage);
            // Cleared so that the next assertion can only pass if the commit posts its own
            // message.
            MessageBox.LastMessage = null;
            Named<Image>(bar, "imgCommitDelete").UserClick();
            Assert.Equal("没有删除任何点！", MessageBox.LastMessage);
            // Nothing was committed, so the server still has every point.
            Assert.Equal(stored, Stored());
        }

        [Theory]
        [InlineData("none", "当前未显示轨迹，请首先显示轨迹")]
        [InlineData("replay", "轨迹回放状态下不可进行此操作！")]
        [InlineData("no right", "对不起，您无权进行此项操作，请联系管理员。")]
        public void TracePointDeletionRefuses(string state, string message)
        {
            // The admin flag is cleared before the bar opens, so the rights check sees a
            // non-administrator.
            if (state == "no right") Session.UserInfo.IsAdmin = false;
            BoxPage bar = ShowMen();
            // A replay is started so that deletion is attempted while replay mode is active.
            if (state == "replay")
            {
                Press(Marker("王五"), "InfoBtn");
                Named<Button>(Opens("王五 的详细信息"), "btnPerformTrace").UserClick();
            }
            Named<Image>(bar, "imgStartDelete").UserClick();
            Assert.Equal(message, MessageBox.LastMessage);
            // After a refusal no draw tool is armed, so the rectangle is not accepted.
            Assert.False(BaseToolBar.DrawObject.UserDraw(new Envelope(1070, 3050, 1130, 3100)));
            // Waits for the replay to end so it does not run on into the next test.
            if (state == "replay") WaitForMessage("此段时间无巡检员轨迹信息!");     // the replay, of no days chosen, ends
        }

        [Fact]
        public void RollbackAfterEveryPointOfTheTraceIsDeleted()
        {
            BoxPage bar = ShowMen();
            Press(Marker("王五"), "TraceBtn");
            WaitUntil(() => TracePaths() > 0, "today's trace");
            int shown = TracePaths();
            Named<Image>(bar, "imgStartDelete").UserClick();
            // The rectangle covers every point of today's trace, so no paths are left.
            Assert.True(BaseToolBar.DrawObject.UserDraw(new Envelope(990, 2990, 1450, 3340)));     // all twelve points of today
            Assert.Equal(0, TracePaths());
            // A rollback after everything is deleted restores the full count.
            Named<Image>(bar, "imgRollbackDelete").UserClick();
            Assert.Equal(shown, TracePaths());
        }

        // Trace replay from the inspector's detail.

        /// <summary>Opens 王五's detail from his marker (another one when one is open), with the day and the speed.</summary>
        static BoxPage Detail(int daysBack, string speed)
        {
            // Counts detail boxes rather than checking that one exists, so a second detail box can
            // be opened while the first is still up.
            Func<int> open = () => OpenWindows.All.OfType<BoxPage>().Count(b => b.Title == "王五 的详细信息");
            int before = open();
            Press(Marker("王五"), "InfoBtn");
            WaitUntil(() => open() > before, "王五's detail");
            BoxPage detail = Box("王五 的详细信息");
            // Start and finish are the same day, so the replay covers that single day.
            Named<C1DateTimePicker>(detail, "pickStart").DateTime = DateTime.Today.AddDays(-daysBack);
            Named<C1DateTimePicker>(detail, "pickFinish").DateTime = DateTime.Today.AddDays(-daysBack);
            Named<TextBox>(detail, "AnimationRadio").Text = speed;
            return detail;
        }

        static PatrolMen Walker()
        {
            // SingleOrDefault gives null when no figure is walking and throws if there is more
            // than one, so the tests also check that only one figure exists at a time.
            return Session.CanvasPatrolAnimation.Children.OfType<PatrolMen>().SingleOrDefault();
        }

        [Theory]
        [InlineData("hide men")]
        [InlineData("close")]
        [InlineData("restart")]
        public void ReplayClosedOrRestartedWhilePlayingGoesNoFurther(string act)
        {
            BoxPage bar = ShowMen();
            // The second detail box exists only for the restart case; it is opened before the
            // first replay starts.
            BoxPage first = Detail(1, "10"), second = act == "restart" ? Detail(1, "10") : null;
            Named<Button>(first, "btnPerformTrace").UserClick();
            WaitUntil(() => Walker() != null, "walking figure");     // yesterday morning's walk plays
            // Kept so that the restart case can tell the new replay's figure from this one.
            PatrolMen walker = Walker();
            if (act == "hide men") Named<Image>(bar, "imgHideMen").UserClick();
            if (act == "close") PatrolTraceController.Instance.CloseHistorySpot();
            if (act != "restart")
            {
                // RunUntil returns false when no figure appears within the second, which shows the
                // stopped replay did not come back.
                Assert.False(Dispatcher.RunUntil(() => Walker() != null, TimeSpan.FromSeconds(1)));
                return;
            }
            Named<Button>(second, "btnPerformTrace").UserClick();
            WaitUntil(() => Walker() != null && Walker() != walker, "the new replay's figure");
            // The restarted replay must run to its end state: the trace state is TraceForm.Null
            // and the animation has been cleared.
            WaitUntil(() => Session.PatrolTraceCleared == TraceForm.Null && Session.AnimatedPatrolCleared, "the new replay ends");
        }

        [Fact]
        public void ReplayWalksAStretchOfOnePoint()
        {
            // Four days ago: three points from 10:00, then, after a silence, one point at 12:00.
            server.Execute("INSERT INTO 轨迹点 (巡检员ID, 时间, 横座标, 纵座标) "
                + "SELECT ID, datetime('now', 'localtime', 'start of day', '-4 days', '+600 minutes'), 1100, 3200 FROM 用户 WHERE 登录名 = 'wangwu' "
                + "UNION ALL SELECT ID, datetime('now', 'localtime', 'start of day', '-4 days', '+605 minutes'), 1150, 3200 FROM 用户 WHERE 登录名 = 'wangwu' "
                + "UNION ALL SELECT ID, datetime('now', 'localtime', 'start of day', '-4 days', '+610 minutes'), 1200, 3200 FROM 用户 WHERE 登录名 = 'wangwu' "
                + "UNION ALL SELECT ID, datetime('now', 'localtime', 'start of day', '-4 days', '+720 minutes'), 1300, 3200 FROM 用户 WHERE 登录名 = 'wangwu'");
            // The inserted rows give four days ago three points at 10:00, 10:05 and 10:10, then a
            // lone point at 12:00 after a 110-minute gap; the replay must handle a stretch of one
            // point.
            ShowMen();
            Named<Button>(Detail(4, "10"), "btnPerformTrace").UserClick();
            WaitUntil(() => Walker() != null, "walking figure");
            WaitUntil(() => Session.PatrolTraceCleared == TraceForm.Null && Session.AnimatedPatrolCleared, "replay ends");
            // The replay must end without any message box.
            Assert.Null(MessageBox.LastMessage);
        }

        [Fact]
        public void PanDuringTheLastLegResumesOnThatLeg()
        {
            ShowMen();
            BoxPage detail = Detail(1, "10");
            // The afternoon's walk has four legs of 100 m, 1.1 s each at this speed; the user pans
            // 3.8 s into it, in its last leg.
            bool panned = false;
            // The handler blocks the UI thread for 3.8 s, so the replay clock moves on while
            // nothing is drawn. With four legs of 1.1 s, 3.8 s falls between 3.3 s and 4.4 s,
            // which is inside the fourth leg.
            BaseToolBar.DrawMap.ExtentChanging += (s, e) => { Thread.Sleep(3800); panned = true; };
            Named<Button>(detail, "btnPerformTrace").UserClick();
            WaitUntil(() => Walker() != null, "walking figure");       // the morning's walk, which ends when the dispatcher next runs
            BaseToolBar.DrawMap.PanTo(new MapPoint(1300, 3300));
            WaitUntil(() => panned, "the pan");
            // The last leg starts at (1500, 3300); the figure's top is 130 above that point's
            // screen position.
            Point at = BaseToolBar.DrawMap.MapToScreen(new MapPoint(1500, 3300));
            Assert.Equal(at.Y - 130, Canvas.GetTop(Walker()));        // the walk resumes from the last leg's start
        }

        // A message to an inspector.

        [Theory]
        [InlineData("今天检查北门泵房", "发送成功！")]
        [InlineData("  ", "请输入信息！")]
        public void MessageToTheInspector(string text, string message)
        {
            ShowMen();
            Press(Marker("王五"), "CallBtn");
            BoxPage box = Opens("给 王五 发送短信息");
            Named<TextBox>(box, "txtBoxPTMsg").Text = text;
            Named<Button>(box, "btnSend").UserClick();
            WaitForMessage(message);
            // The message box closes only when the send succeeds; after the validation message it
            // stays open.
            Assert.Equal(message == "发送成功！", Box("给 王五 发送短信息") == null);
        }

        // A planned route against the actual trace.

        /// <summary>Opens the comparison and lists the route plans (of the executor, when one is chosen first).</summary>
        C1DataGrid Routes(string executor)
        {
            TraceLineComparison screen = Open(new TraceLineComparison(vm), "轨迹比对");
            ComboBox types = Named<ComboBox>(screen, "cmbMetaTracePlan"), men = Named<ComboBox>(screen, "cmbMen");
            // Both combo boxes fill asynchronously, and each is expected to hold exactly two items
            // before any selection is made.
            WaitUntil(() => types.Items.Count == 2 && men.Items.Count == 2, "plan types and executors");
            // The executor is chosen before the plan type, so the plan list is loaded already
            // filtered by that executor.
            if (executor != null) men.SelectedItem = men.Items.Cast<ComboBoxItem>().Single(i => Equals(i.Content, executor));
            types.SelectedIndex = 1;                        // 管线巡检
            C1DataGrid grid = Named<C1DataGrid>(screen, "_dataGrid");
            // Waits for exactly two route plans of this type.
            WaitUntil(() => grid.Rows.Count == 2, "route plans");
            return grid;
        }

        [Fact]
        public void RouteIsDrawnWithItsCheckpointsThenTheTrace()
        {
            C1DataGrid grid = Routes("王五");
            // The plan is picked by its geometry string, a two-point line from (1500, 3000) to
            // (1500, 3400).
            grid.SelectedItem = grid.Rows.Select(r => r.DataItem).Cast<PatrolServices.PatrolPieceModel>().Single(p => p.StrGeoArea == "1500,3000|1500,3400");
            WaitUntil(() => Layer("drawLayer").Graphics.Count == 5, "route, two checkpoints and their labels");
            // The last text label belongs to the checkpoint that has been reached.
            Assert.StartsWith("已到位:北门泵房,", Layer("drawLayer").Graphics.Select(g => g.Symbol).OfType<Zondy.MapGIS.CIVClient.Symbols.TextSymbol>().Last().Text);
            // Selecting the plan sets the start date to yesterday.
            Assert.Equal(DateTime.Today.AddDays(-1), Named<DatePicker>(Box("轨迹比对"), "dpStart").SelectedDate);
            Named<Button>(Box("轨迹比对"), "btnShowTrace").UserClick();
            // Yesterday: 12 points in the morning and 5 in the afternoon, a bridge between them.
            WaitUntil(() => TracePaths() == 11 + 4 + 1, "yesterday's trace");
        }

        [Fact]
        public void TraceOfDaysPickedInReverse()
        {
            C1DataGrid grid = Routes("王五");
            grid.SelectedItem = grid.Rows.Select(r => r.DataItem).Cast<PatrolServices.PatrolPieceModel>().Single(p => p.StrGeoArea == "1500,3000|1500,3400");
            // The end date is set before the start date, so the days are picked in reverse.
            Named<DatePicker>(Box("轨迹比对"), "dpEnd").SelectedDate = DateTime.Today.AddDays(-2);
            Named<Button>(Box("轨迹比对"), "btnShowTrace").UserClick();
            // The day before yesterday's 12 points in the morning, then yesterday's trace.
            WaitUntil(() => TracePaths() == 11 + 11 + 4 + 1, "the two days' trace");
        }

        // Inspectors' popups on the map (PatrolmenCollection).

        PatrolMen Officer(bool onTheWay)
        {
            // Builds a marker for inspector 3 directly, online, with the onTheWay flag passed
            // through; the server is not involved.
            return new PatrolMen(vm, BaseToolBar.DrawMap, new Model.PatrolMenMod { PTMen_ID = 3, PTMen_Name = "王五", IsOnline = true }, false, onTheWay);
        }

        static bool Shown(PatrolMen man)
        {
            // The collection shows a marker by putting it inside a Popup, so "shown" means that
            // popup is open.
            Popup popup = man.Parent as Popup;
            return popup != null && popup.IsOpen;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ClearedInspectorAddedAgainIsShown(bool onTheWay)
        {
            PatrolmenCollection men = new PatrolmenCollection(BaseToolBar.DrawMap, new StackPanel());
            PatrolMen man = Officer(onTheWay);
            men.Add(man, new MapPoint(1440, 3330));
            men.Refresh();
            Assert.True(Shown(man));
            // Each variant clears through its own method: the replay figure through
            // ClearAnimation, a live marker through Clear.
            if (onTheWay) men.ClearAnimation(); else men.Clear();
            Assert.False(Shown(man));
            // Adding the same marker instance again after clearing must make it visible again.
            men.Add(man, new MapPoint(1440, 3330));
            men.Refresh();
            Assert.True(Shown(man));
            // Removed at the end so the marker's popup does not stay open on the map.
            men.Remove(man);
        }

        [Fact]
        public void RemovedInspectorsPopupCloses()
        {
            PatrolmenCollection men = new PatrolmenCollection(BaseToolBar.DrawMap, new StackPanel());
            PatrolMen man = Officer(false);
            men.Add(man, new MapPoint(1440, 3330));
            men.Refresh();
            // The popup is captured before Remove so it can still be checked after the marker has
            // left the collection.
            Popup popup = (Popup)man.Parent;
            men.Remove(man);
            Assert.False(popup.IsOpen);
            // A Refresh after the removal must not reopen the removed marker's popup.
            men.Refresh();
            Assert.False(popup.IsOpen);
        }

        // Trace geometry (PatrolTraceOpr).

        static Util.Point P(float x, float y)
        {
            return new Util.Point { X = x, Y = y };
        }

        [Fact]
        public void SegmentsIntersectOnlyWhereTheyMeet()
        {
            // On one line: apart, and end to end.
            Assert.False(PatrolTraceOpr.IsTwoLineIntersect(P(0, 0), P(1, 0), P(2, 0), P(3, 0)));
            // Segments that only touch end to end at (1, 0) count as intersecting.
            Assert.True(PatrolTraceOpr.IsTwoLineIntersect(P(0, 0), P(1, 0), P(1, 0), P(3, 0)));
            // Crossing away from the origin; the points given stay as they were.
            Util.Point a = P(0, 10), b = P(10, 10), c = P(5, 5), d = P(5, 15);
            // The segments cross at (5, 10).
            Assert.True(PatrolTraceOpr.IsTwoLineIntersect(a, b, c, d));
            // The eight coordinates are read back after the call, so any change the method made to
            // its arguments would fail here.
            Assert.Equal(new[] { 0f, 10f, 10f, 10f, 5f, 5f, 5f, 15f }, new[] { a.X, a.Y, b.X, b.Y, c.X, c.Y, d.X, d.Y });
        }

        [Fact]
        public void PointSideInDegreesAndInProjectedCoordinates()
        {
            // About ten metres in degrees: the cross product is far below one.
            Assert.Equal(1, PatrolTraceOpr.PointAtLineLeftRight(P(114.3f, 30.5f), P(114.3001f, 30.5f), P(114.30005f, 30.5001f)));
            // Seen along the line heading east, a point above it is on side 1 and a point below it
            // is on side -1. The cross product here is about 0.0001 × 0.0001 = 1e-8, so the sign
            // has to survive values far below one.
            Assert.Equal(-1, PatrolTraceOpr.PointAtLineLeftRight(P(114.3f, 30.5f), P(114.3001f, 30.5f), P(114.30005f, 30.4999f)));
            // Projected metres: the cross product is beyond Int32.
            Assert.Equal(1, PatrolTraceOpr.PointAtLineLeftRight(P(500000, 3400000), P(600000, 3400000), P(550000, 3500000)));
        }

        [Fact]
        public void RouteWithoutEndDateHasNoTrace()
        {
            C1DataGrid grid = Routes(null);
            // Picks the only plan with no end date, a plan that has never run.
            grid.SelectedItem = grid.Rows.Select(r => r.DataItem).Cast<PatrolServices.PatrolPieceModel>().Single(p => p.DtmPlanTimeEnd == null);
            Named<Button>(Box("轨迹比对"), "btnShowTrace").UserClick();
            // The refusal message has to be posted as soon as the button is clicked.
            Assert.Equal("计划未开始执行，无轨迹信息提供！", MessageBox.LastMessage);
        }
    }
}
