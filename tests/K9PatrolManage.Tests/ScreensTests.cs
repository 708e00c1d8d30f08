/*
 * Opens every screen the host can open and every screen those screens open, one theory case per
 * screen, against the shared PatrolServerFixture. Each case sets up the host, notes how many
 * windows are open, opens the screen the way its caller does (sometimes through a chain of
 * simulated clicks), and then asserts that the window count went up. It then gives the dispatcher
 * a second to run the screen's loading work and closes everything, so the next case starts with no
 * windows open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using GDev.PopupBox;
using MapGISClientControl;
using SessionManage;
using Xunit;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Geometry;

namespace K9PatrolManage.Tests
{
    /// <summary>Every screen the host opens, opened as the host opens it, against the replacement server.</summary>
    public class ScreensTests : IClassFixture<PatrolServerFixture>
    {
        /// <summary>
        /// Shared by all cases in the class through IClassFixture, so the server is created once
        /// for the whole class.
        /// </summary>
        readonly PatrolServerFixture server;

        public ScreensTests(PatrolServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Each name becomes one theory case and must match a case label in EntryScreenOpens; an
        /// unknown name matches no case, opens nothing and fails the window-count assertion.
        /// </summary>
        public static IEnumerable<object[]> EntryScreens()
        {
            return new[] { "PatrolPlanSlate", "CreateWizard", "ModifyWizard", "FlowManageWizard", "PatrolMenManage", "PhoneManage",
                           "TraceManager", "TraceLineComparison", "PatrolManAnalyzer", "AbnormitiesManage", "PasswordManager", "EventManager" }
                .Select(s => new object[] { s });
        }

        [Theory]
        [MemberData(nameof(EntryScreens))]
        public void EntryScreenOpens(string screen)
        {
            // Runs before every case because each case closes all windows at its end.
            ModuleHost.Setup(server);
            ViewManager vm = BaseToolBar.BaseViewManager;
            // Taken before the screen opens so the assertion below compares against this case's
            // own starting state.
            int windows = OpenWindows.All.Count;
            switch (screen)
            {
                case "PatrolPlanSlate": vm.OpenModalPopupBox(new PatrolPlanSlate(vm, new PanelManage.PanelManage()), "巡检计划", false, PopupBoxEffect.FadeWhiteDown); break;
                case "CreateWizard":
                    new InitWizardDialog().InitCreateWizard();
                    // The last window in the list is the one the wizard just opened, so the title
                    // is looked up there.
                    Assert.Equal("第一步", ModuleHost.Find<TextBlock>(OpenWindows.All.Last(), t => t.Name == "_pageTitle").Text);   // the step's title shows
                    break;
                case "ModifyWizard": new InitWizardDialog().InitModifyWizard(); break;
                case "FlowManageWizard": new InitWizardDialog().InitFlowManageWizard(); break;
                case "PatrolMenManage": vm.OpenModalPopupBox(new PatrolMenManage(vm.ActualHeight, vm, BaseToolBar.DrawMap, new StackPanel()), "巡检员管理", false, PopupBoxEffect.FadeWhiteDown); break;
                case "PhoneManage": vm.OpenModalPopupBox(new PhoneManage(vm.ActualHeight, vm), "手持端管理", false, PopupBoxEffect.FadeWhiteDown); break;
                // OpenModalPopupBox1 takes two extra numeric arguments that the plain
                // OpenModalPopupBox call does not.
                case "TraceManager": vm.OpenModalPopupBox1(new TraceManager(vm), "巡检监控", false, PopupBoxEffect.FadeWhiteDown, 300, 80); break;
                case "TraceLineComparison": vm.OpenModalPopupBox(new TraceLineComparison(vm), "轨迹比对", false, PopupBoxEffect.FadeWhiteDown); break;
                case "PatrolManAnalyzer": vm.OpenModalPopupBox(new PatrolManAnalyzer(), "巡检统计", false, PopupBoxEffect.FadeWhiteDown); break;
                case "AbnormitiesManage": vm.OpenModalPopupBox(new AbnormitiesManage(), "巡检异常", false, PopupBoxEffect.FadeWhiteDown); break;
                case "PasswordManager": vm.OpenModalPopupBox1(new PasswordManager(), "修改密码", false, PopupBoxEffect.FadeWhiteDown, 400, 300); break;
                case "EventManager": vm.OpenModalPopupBox(new EventManager(new EventMan(Session.UserInfo)), "事件管理", false, PopupBoxEffect.FadeWhiteDown); break;
            }
            // The only check shared by every case: opening the screen added at least one window.
            Assert.True(OpenWindows.All.Count > windows);
            // With no condition, the dispatcher runs for the full second, so asynchronous loading
            // started by the screen can run and any exceptions it throws can surface in this test.
            Dispatcher.RunUntil(null, TimeSpan.FromSeconds(1));
            // Cleanup runs only if the assertions above passed.
            ModuleHost.CloseAll();
        }

        /// <summary>
        /// Same convention as EntryScreens: every name here has to match a case label in
        /// InnerScreenOpens.
        /// </summary>
        public static IEnumerable<object[]> InnerScreens()
        {
            return new[] { "PointDetail", "LinePointsList", "FeedBackDetail", "PointAssignment", "AbnormityDetail", "PatrolMenAddandEdit",
                           "PhoneAddandEdit", "ResultSummarylist", "StepCreateType", "PatrolPlanToolbar", "Markers", "Events" }
                .Select(s => new object[] { s });
        }

        /// <summary>Screens that entry screens open, opened the same way (or by the user's act where that is cheap).</summary>
        [Theory]
        [MemberData(nameof(InnerScreens))]
        public void InnerScreenOpens(string screen)
        {
            ModuleHost.Setup(server);
            ViewManager vm = BaseToolBar.BaseViewManager;
            int windows = OpenWindows.All.Count;
            switch (screen)
            {
                case "PointDetail": vm.OpenModalPopupBox1(new PointDetail(1, "阀门巡检", "点范围", null), "查看详情", false, PopupBoxEffect.FadeWhiteDown, 640, 600); break;
                case "LinePointsList":
                    // The line-range variant of the detail view is opened first because the
                    // locations list is reached from a button inside it.
                    vm.OpenModalPopupBox1(new PointDetail(1, "管线巡检", "线范围", null), "查看详情", false, PopupBoxEffect.FadeWhiteDown, 640, 600);
                    // ClickOpens is given only a control name; the test relies on it clicking that
                    // control and checking that a new window appeared.
                    ModuleHost.ClickOpens("hybtLocations");
                    break;
                case "FeedBackDetail": vm.OpenModalPopupBox1(new FeedBackDetail("阀门巡检", 1, false), "反馈详情", true, PopupBoxEffect.FlyDown, 600, 640); break;
                case "PointAssignment": vm.OpenModalPopupBox1(new PointAssignment("点范围", 1, "阀门巡检", new List<int> { 1 }), "分配阀门巡检", false, PopupBoxEffect.FadeWhiteDown, 400, 500); break;
                case "AbnormityDetail": vm.OpenModalPopupBox1(new AbnormityDetail(new PatrolAbnormity { ID = 1, PatrolManName = "王五" }, true, new AbnormitiesManage()), "异常取消", false, PopupBoxEffect.MaterialDesign, 500, 520); break;
                case "PatrolMenAddandEdit": vm.OpenModalPopupBox1(new PatrolMenAddandEdit(new PatrolMenManage(700, vm, BaseToolBar.DrawMap, new StackPanel())), "添加巡检员", false, PopupBoxEffect.ScanVertical, 480, 360); break;
                case "PhoneAddandEdit": vm.OpenModalPopupBox1(new PhoneAddandEdit(new PhoneManage(700, vm)), "添加手持端", false, PopupBoxEffect.ScanVertical, 480, 360); break;
                case "ResultSummarylist":
                    // A one-feature result is built by hand: one point graphic at (100, 200) with
                    // a name attribute, wrapped as the result of layer 1.
                    Zondy.MapGIS.CIVClient.Tasks.FeatureSet features = new Zondy.MapGIS.CIVClient.Tasks.FeatureSet();
                    Graphic valve = new Graphic { Geometry = new MapPoint(100, 200) };
                    valve.Attributes.Add("名称", "A1");
                    features.Features.Add(valve);
                    vm.OpenModalPopupBox1(new ResultSummarylist(new Zondy.MapGIS.CIVClient.Tasks.QueryTaskResult { FeatureSet = features, LayerID = 1, LayerName = "阀门" },
                        new Zondy.MapGIS.CIVClient.Tasks.Query()), "阀门巡检点过滤", false, PopupBoxEffect.FadeWhiteDown, 400, 500);
                    break;
                case "StepCreateType":
                    // This step has no entry screen of its own, so it is shown alone in a fresh
                    // wizard.
                    WizardDialog wizard = new WizardDialog();
                    wizard.Pages.Add(new StepCreateType());
                    wizard.ShowModal();
                    break;
                case "PatrolPlanToolbar":
                    vm.OpenModalPopupBox(new PatrolPlanSlate(vm, new PanelManage.PanelManage()), "巡检计划", false, PopupBoxEffect.FadeWhiteDown);
                    TreeView plans = ModuleHost.Find<TreeView>(OpenWindows.All.Last(), t => t.Name == "TreeOfLife");
                    // The plan tree fills asynchronously, so the test waits for three plan types
                    // before indexing into the third one.
                    ModuleHost.WaitUntil(() => plans.Items.Count == 3, "plan types");
                    ((TreeViewItem)((TreeViewItem)plans.Items[2]).Items[0]).UserClick();     // 区域巡检
                    ModuleHost.ClickOpens("ImgQueryAddPlan");
                    ModuleHost.Find<Button>(OpenWindows.All.Last(), b => b.Name == "BtnStartDrawing").UserClick();
                    // This snapshot of the open windows lets the assertion below identify exactly
                    // the one window the drawing opened.
                    List<UIElement> opened = OpenWindows.All.ToList();
                    Polygon area = new Polygon();
                    // A ring of three distinct corners, closed by repeating its first point (1000,
                    // 2000).
                    area.Rings.Add(new PointCollection { new MapPoint(1000, 2000), new MapPoint(1500, 2000), new MapPoint(1500, 2500), new MapPoint(1000, 2000) });
                    Assert.True(BaseToolBar.DrawObject.UserDraw(area));
                    // Exactly one new window must appear after the drawing, and it must be an
                    // AreaSet.
                    Assert.True(OpenWindows.All.Except(opened).Single() is AreaSet);
                    break;
                case "Markers":
                    // Clears the static field so this case builds its own monitoring state, not
                    // state left from an earlier case.
                    TraceManager.patrolmen = null;
                    vm.OpenModalPopupBox1(new TraceManager(vm), "巡检监控", false, PopupBoxEffect.FadeWhiteDown, 300, 80);
                    ModuleHost.Find<Image>(OpenWindows.All.Last(), i => i.Name == "imgShowMen").UserClick();
                    // Markers appear only after the server answers, so the test waits for the
                    // first one instead of reading the canvas right away.
                    ModuleHost.WaitUntil(() => Session.CanvasPatrolmen.Children.Count > 0, "inspectors on the map");
                    PatrolMen marker = (PatrolMen)Session.CanvasPatrolmen.Children[0];
                    // Hovering the marker's image comes before any button click, because the
                    // marker's buttons are reached through it.
                    ModuleHost.Find<Image>(marker, i => i.Name == "_image").UserMouseEnter();
                    foreach (string button in new[] { "InfoBtn", "CallBtn", "EventBtn" })
                    {
                        // Counted per button so that each of the three buttons has to open its own
                        // window.
                        int before = OpenWindows.All.Count;
                        ModuleHost.Find<Button>(marker, b => b.Name == button).UserClick();
                        Assert.True(OpenWindows.All.Count > before, button);
                    }
                    ModuleHost.Find<Button>(marker, b => b.Name == "TraceBtn").UserClick();
                    // Waits until the trace layer holds at least one graphic before ending the
                    // trace display.
                    ModuleHost.WaitUntil(() => ((GraphicsLayer)BaseToolBar.DrawMap.Layers["patrolTraceLayer"]).Graphics.Count > 0, "trace drawn");
                    ModuleHost.ClickOpens("imgEndDelete");
                    break;
                case "Events":
                    vm.OpenModalPopupBox(new EventManager(new EventMan(Session.UserInfo)), "事件管理", false, PopupBoxEffect.FadeWhiteDown);
                    // Waits for the first hyperlink with that content, because the event rows
                    // arrive asynchronously.
                    ModuleHost.WaitUntil(() => ModuleHost.Find<HyperlinkButton>(OpenWindows.All.Last(), b => Equals(b.Content, "移交")) != null, "移交");
                    ModuleHost.ClickOpens("移交");
                    ModuleHost.ClickOpens("详情");
                    ModuleHost.ClickOpens("imgAdd");
                    // Looks for the tab control only in the window whose content is the
                    // EventManager, not in the windows just opened on top of it.
                    C1.Silverlight.C1TabControl tabs = ModuleHost.Find<C1.Silverlight.C1TabControl>(OpenWindows.All.First(w => ((BoxPage)w).Content is EventManager), t => true);
                    // Selects tabs 1 to 3 in turn, giving each half a second of dispatcher time to
                    // load before the next one.
                    for (int i = 1; i < 4; i++) { tabs.SelectedIndex = i; Dispatcher.RunUntil(null, TimeSpan.FromSeconds(0.5)); }
                    break;
            }
            // The events case opens at least three windows, but only growth is checked, as in
            // every other case.
            Assert.True(OpenWindows.All.Count > windows);
            Dispatcher.RunUntil(null, TimeSpan.FromSeconds(1));
            ModuleHost.CloseAll();
        }
    }
}
