using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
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
        readonly ViewManager vm;

        public TrackingJobsTests(PatrolServerFixture server)
        {
            ModuleHost.Start(server);
            vm = BaseToolBar.BaseViewManager;
            TraceManager.patrolmen = null;
            Session.PatrolMenShowFlg.Clear();
            Session.CanvasPatrolmen.Children.Clear();
            Session.PatrolTraceCleared = TraceForm.None;
        }

        public void Dispose()
        {
            if (TraceManager.patrolmen != null) TraceManager.patrolmen.Close();
            ModuleHost.CloseAll();
        }

        // Job 4: live inspector positions.

        [Fact]
        public void LivePositionsAreShownPolledAndHidden()
        {
            LocatePatrolMen.PatrolMenInterval = 1;
            BoxPage bar = ShowMen();
            // 王五's last position today; 赵六 is offline.
            Point at = BaseToolBar.DrawMap.MapToScreen(new MapPoint(1440, 3330));
            WaitUntil(() => Canvas.GetLeft(Marker("王五")) == at.X - 60 && Canvas.GetTop(Marker("王五")) == at.Y - 130, "王五 at his position");
            Assert.Equal("赵六当前离线", ToolTipService.GetToolTip(Named<Image>(Marker("赵六"), "_image")));
            Session.CanvasPatrolmen.Children.Clear();        // the next round, by the timer, puts them back
            WaitUntil(() => Markers().Count == 2, "the timer's next round");

            Assert.Equal(Visibility.Collapsed, Named<Button>(Marker("王五"), "InfoBtn").Visibility);
            Press(Marker("王五"), "InfoBtn");
            Assert.NotNull(Opens("王五 的详细信息"));
            Press(Marker("王五"), "EventBtn");
            Assert.NotNull(Opens("王五上报的事件"));
            Press(Marker("王五"), "TraceBtn");
            WaitUntil(() => TracePaths() > 0, "today's trace");

            Named<Image>(bar, "imgHideMen").UserClick();
            Assert.Empty(Markers());
            Assert.Empty(Layer("patrolTraceLayer").Graphics);
            Dispatcher.RunUntil(null, TimeSpan.FromSeconds(1.5));
            Assert.Empty(Markers());
        }

        // Job 5: which inspectors are shown.

        [Fact]
        public void UncheckedInspectorLeavesTheMapAndComesBack()
        {
            ShowMen();
            ModuleHost.ClickOpens("imgEndDelete");
            BoxPage choice = Box("巡线员显示控制");
            WaitUntil(() => ModuleHost.Find<PatrolMenControl.ItemHeader>(choice, h => h.Text == "赵六") != null, "inspector tree");
            Assert.NotNull(ModuleHost.Find<PatrolMenControl.ItemHeader>(choice, h => h.Text == "巡检二队"));
            CheckBox zhao = ModuleHost.Find<PatrolMenControl.ItemHeader>(choice, h => h.Text == "赵六").HeaderCheckBox;
            zhao.UserClick();
            WaitUntil(() => Marker("赵六") == null, "赵六 hidden");
            Assert.NotNull(Marker("王五"));
            zhao.UserClick();
            WaitUntil(() => Marker("赵六") != null, "赵六 shown again");
        }

        [Fact]
        public void NonAdministratorChoosesAmongItsDepartmentOnly()
        {
            Session.UserInfo.IsAdmin = false;
            ShowMen();
            ModuleHost.ClickOpens("imgEndDelete");
            BoxPage choice = Box("巡线员显示控制");
            WaitUntil(() => ModuleHost.Find<PatrolMenControl.ItemHeader>(choice, h => h.Text == "王五") != null, "inspector tree");
            Assert.Null(ModuleHost.Find<PatrolMenControl.ItemHeader>(choice, h => h.Text == "赵六"));
        }

        // Job 6: deleting bad trace points.

        /// <summary>王五's trace points of today as stored, "time,x,y" each.</summary>
        static List<string> Stored()
        {
            return Server<Dictionary<DateTime, string>>((c, done) =>
            {
                c.GetHisLoctionCompleted += (s, e) => done.SetResult(e.Result);
                c.GetHisLoctionAsync(3, DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1), 0);
            }).Values.SelectMany(v => v.TrimEnd('|').Split('|')).ToList();
        }

        /// <summary>Shows 王五's trace of today from his marker and deletes the two points in the rectangle.</summary>
        BoxPage TodaysTraceLessTwoPoints(Envelope around, out int shown)
        {
            BoxPage bar = ShowMen();
            Press(Marker("王五"), "TraceBtn");
            WaitUntil(() => TracePaths() > 0, "today's trace");
            shown = TracePaths();
            Named<Image>(bar, "imgStartDelete").UserClick();
            Assert.True(BaseToolBar.DrawObject.UserDraw(around));
            Assert.Equal(shown - 2, TracePaths());
            return bar;
        }

        [Fact]
        public void TracePointsInTheRectangleAreDeletedOnCommit()
        {
            int shown;
            List<string> stored = Stored();
            BoxPage bar = TodaysTraceLessTwoPoints(new Envelope(1070, 3050, 1130, 3100), out shown);     // (1080,3060) and (1120,3090)
            Named<Image>(bar, "imgCommitDelete").UserClick();
            WaitForMessage("删除成功！");
            Assert.Equal(stored.Where(p => !p.EndsWith(",1080,3060") && !p.EndsWith(",1120,3090")), Stored());
        }

        [Fact]
        public void RolledBackTracePointsReturnAndNothingIsLeftToCommit()
        {
            int shown;
            List<string> stored = Stored();
            BoxPage bar = TodaysTraceLessTwoPoints(new Envelope(1190, 3140, 1250, 3190), out shown);     // (1200,3150) and (1240,3180)
            Named<Image>(bar, "imgRollbackDelete").UserClick();
            Assert.Equal(shown, TracePaths());
            Named<Image>(bar, "imgRollbackDelete").UserClick();
            Assert.Equal("没有删除任何点！", MessageBox.LastMessage);
            MessageBox.LastMessage = null;
            Named<Image>(bar, "imgCommitDelete").UserClick();
            Assert.Equal("没有删除任何点！", MessageBox.LastMessage);
            Assert.Equal(stored, Stored());
        }

        [Theory]
        [InlineData("none", "当前未显示轨迹，请首先显示轨迹")]
        [InlineData("replay", "轨迹回放状态下不可进行此操作！")]
        [InlineData("no right", "对不起，您无权进行此项操作，请联系管理员。")]
        public void TracePointDeletionRefuses(string state, string message)
        {
            if (state == "no right") Session.UserInfo.IsAdmin = false;
            BoxPage bar = ShowMen();
            if (state == "replay")
            {
                Press(Marker("王五"), "InfoBtn");
                Named<Button>(Opens("王五 的详细信息"), "btnPerformTrace").UserClick();
            }
            Named<Image>(bar, "imgStartDelete").UserClick();
            Assert.Equal(message, MessageBox.LastMessage);
            Assert.False(BaseToolBar.DrawObject.UserDraw(new Envelope(1070, 3050, 1130, 3100)));
            if (state == "replay") WaitForMessage("此段时间无巡检员轨迹信息!");     // the replay, of no days chosen, ends
        }

        // Job 7: a message to an inspector.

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
            Assert.Equal(message == "发送成功！", Box("给 王五 发送短信息") == null);
        }

        // Job 8: a planned route against the actual trace.

        /// <summary>Opens the comparison and lists the route plans (of the executor, when one is chosen first).</summary>
        C1DataGrid Routes(string executor)
        {
            TraceLineComparison screen = Open(new TraceLineComparison(vm), "轨迹比对");
            ComboBox types = Named<ComboBox>(screen, "cmbMetaTracePlan"), men = Named<ComboBox>(screen, "cmbMen");
            WaitUntil(() => types.Items.Count == 2 && men.Items.Count == 2, "plan types and executors");
            if (executor != null) men.SelectedItem = men.Items.Cast<ComboBoxItem>().Single(i => Equals(i.Content, executor));
            types.SelectedIndex = 1;                        // 管线巡检
            C1DataGrid grid = Named<C1DataGrid>(screen, "_dataGrid");
            WaitUntil(() => grid.Rows.Count == 2, "route plans");
            return grid;
        }

        [Fact]
        public void RouteIsDrawnWithItsCheckpointsThenTheTrace()
        {
            C1DataGrid grid = Routes("王五");
            grid.SelectedItem = grid.Rows.Select(r => r.DataItem).Cast<PatrolServices.PatrolPieceModel>().Single(p => p.StrGeoArea == "1500,3000|1500,3400");
            WaitUntil(() => Layer("drawLayer").Graphics.Count == 5, "route, two checkpoints and their labels");
            Assert.StartsWith("已到位:北门泵房,", Layer("drawLayer").Graphics.Select(g => g.Symbol).OfType<Zondy.MapGIS.CIVClient.Symbols.TextSymbol>().Last().Text);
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
            Named<DatePicker>(Box("轨迹比对"), "dpEnd").SelectedDate = DateTime.Today.AddDays(-2);
            Named<Button>(Box("轨迹比对"), "btnShowTrace").UserClick();
            // The day before yesterday's 12 points in the morning, then yesterday's trace.
            WaitUntil(() => TracePaths() == 11 + 11 + 4 + 1, "the two days' trace");
        }

        [Fact]
        public void RouteWithoutEndDateHasNoTrace()
        {
            C1DataGrid grid = Routes(null);
            grid.SelectedItem = grid.Rows.Select(r => r.DataItem).Cast<PatrolServices.PatrolPieceModel>().Single(p => p.DtmPlanTimeEnd == null);
            Named<Button>(Box("轨迹比对"), "btnShowTrace").UserClick();
            Assert.Equal("计划未开始执行，无轨迹信息提供！", MessageBox.LastMessage);
        }
    }
}
