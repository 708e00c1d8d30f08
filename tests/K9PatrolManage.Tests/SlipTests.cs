using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using GDev.PopupBox;
using K9PatrolManage.PatrolServices;
using MapGISClientControl;
using SessionManage;
using Xunit;
using static K9PatrolManage.Tests.ModuleHost;
using Zondy.MapGIS.CIVClient;
using Zondy.MapGIS.CIVClient.Geometry;

namespace K9PatrolManage.Tests
{
    /// <summary>Slips found by following the jobs: each test does the job as the user does and checks what it gives.</summary>
    public class SlipTests : IClassFixture<PatrolServerFixture>, IDisposable
    {
        public SlipTests(PatrolServerFixture server)
        {
            ModuleHost.Setup(server);
        }

        public void Dispose()
        {
            ModuleHost.CloseAll();
        }

        #region Plan making (制定巡检计划)

        /// <summary>The plan board, a plan type picked in its tree, 制定巡检计划: the toolbar in its window.</summary>
        static PatrolPlanToolbar OpenToolbar(string planType)
        {
            ViewManager vm = BaseToolBar.BaseViewManager;
            vm.OpenModalPopupBox(new PatrolPlanSlate(vm, new PanelManage.PanelManage()), "巡检计划", false, PopupBoxEffect.FadeWhiteDown);
            TreeView tree = FindShown<TreeView>(t => t.Name == "TreeOfLife");
            WaitUntil(() => tree.Items.Count == 3, "plan tree");
            tree.Items.Cast<TreeViewItem>().SelectMany(r => r.Items.Cast<TreeViewItem>()).First(i => Equals(i.Header, planType)).UserClick();
            ModuleHost.ClickOpens("ImgQueryAddPlan");
            return FindShown<PatrolPlanToolbar>(t => true);
        }

        static Polygon Block(double xmin, double ymin, double xmax, double ymax)
        {
            Polygon p = new Polygon();
            p.Rings.Add(new PointCollection { new MapPoint(xmin, ymin), new MapPoint(xmax, ymin), new MapPoint(xmax, ymax), new MapPoint(xmin, ymax), new MapPoint(xmin, ymin) });
            return p;
        }

        static void Click(DependencyObject root, string contentOrName)
        {
            ModuleHost.Find<FrameworkElement>(root, e => e.Name == contentOrName || (e is ButtonBase && Equals(((ButtonBase)e).Content, contentOrName))).UserClick();
        }

        [Fact]
        public void QueryBeforeDrawingKeepsTheToolbar()
        {
            PatrolPlanToolbar toolbar = OpenToolbar("阀门巡检");
            Click(toolbar, "查询");
            PanelManage.ContentWindow window = (PanelManage.ContentWindow)OpenWindows.All.Single(w => ModuleHost.Find<PatrolPlanToolbar>(w, t => t == toolbar) != null);
            Assert.Equal(Visibility.Visible, ModuleHost.Find<Grid>(toolbar, g => g.Name == "LayoutRoot").Visibility);
            Assert.Equal(Visibility.Collapsed, ModuleHost.Find<PanelManage.Loading>(window, l => true).Visibility);
        }

        /// <summary>A polygon over every valve drawn, the condition typed, 查询, and the list of results (list.png) opened.</summary>
        static ResultList ListValves(string condition)
        {
            PatrolPlanToolbar toolbar = OpenToolbar("阀门巡检");
            Click(toolbar, "开始绘制");
            Assert.True(BaseToolBar.DrawObject.UserDraw(Block(1000, 3000, 1600, 3600)));
            ModuleHost.Find<TextBox>(toolbar, t => t.Name == "txtCon").Text = condition;
            Click(toolbar, "查询");
            WaitUntil(() => FindShown<ResultSummarylist>(l => true) != null, "query results");
            FindShown<Image>(i => (i.Tag as string ?? "").EndsWith("list.png")).UserClick();
            return FindShown<ResultList>(l => true);
        }

        static List<PatrolServices.PatrolPieceModel> Plans(string planType)
        {
            return Server<List<PatrolServices.PatrolPieceModel>>((client, done) =>
            {
                client.GetPlanListFromTableCompleted += (s, e) => done.SetResult(e.pieces);
                client.GetPlanListFromTableAsync(planType);
            });
        }

        /// <summary>The areas (x,y) of the valve plans the user's act makes (the board reopens after them).</summary>
        static List<string> PlansMadeBy(Action act)
        {
            int last = Plans("阀门巡检").Max(p => p.NID);
            act();
            WaitUntil(() => FindShown<PatrolPlanSlate>(s => true) != null, "the board reopens after the plans are made");
            return Plans("阀门巡检").Where(p => p.NID > last).Select(p => p.StrGeoArea).ToList();
        }

        /// <summary>Once the first page shows, the user turns to the second; its rows replace the first page's.</summary>
        static C1.Silverlight.DataGrid.C1DataGrid SecondPage(ResultList list)
        {
            C1.Silverlight.DataGrid.C1DataGrid grid = ModuleHost.Find<C1.Silverlight.DataGrid.C1DataGrid>(list, g => true);
            WaitUntil(() => grid.Rows.Count == 4, "first page");
            object first = grid.Rows[0].DataItem;
            ModuleHost.Find<Pager>(list, p => true).PageIndex = 1;
            WaitUntil(() => grid.Rows.Count == 4 && grid.Rows[0].DataItem != first, "second page");
            return grid;
        }

        [Fact]
        public void RowsTickedAfterExportAreTheRowsShown()
        {
            BaseToolBar.BaseViewManager.Height = 285;       // four rows a page
            ResultList list = ListValves("");
            C1.Silverlight.DataGrid.C1DataGrid grid = SecondPage(list);
            string export = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            SaveFileDialog.ChooseNext(export);
            ModuleHost.Find<Image>((BoxPage)list.Tag, i => i.Name == "btnExport").UserClick();
            WaitUntil(() => File.Exists(export) && new FileInfo(export).Length > 0, "export written");
            File.Delete(export);

            ((CheckBox)grid.Rows[0].GetCellPresenter(grid.Columns[0]).CellContent).IsChecked = true;     // the row of FM-005
            Assert.Equal(new[] { "1050,3150" }, PlansMadeBy(() => Click(list, "imgAdd")));
        }

        [Fact]
        public void SelectAllKeepsTheCondition()
        {
            ResultList list = ListValves("口径 = 'DN100'");
            ModuleHost.Find<CheckBox>(list, c => c.Name == "chkAll").IsChecked = true;
            Assert.Equal(4, PlansMadeBy(() => Click(list, "imgAdd")).Count);     // FM-001, FM-003, FM-007, FM-010
        }

        [Fact]
        public void SummaryApplyAfterPagingTheListTakesEveryResult()
        {
            BaseToolBar.BaseViewManager.Height = 285;       // four rows a page
            ResultList list = ListValves("");
            SecondPage(list);
            ((BoxPage)list.Tag).Close();
            // The summary's 共10条 made into plans.
            Assert.Equal(10, PlansMadeBy(() => FindShown<Image>(i => (i.Tag as string ?? "").EndsWith("apply.png")).UserClick()).Count);
        }

        /// <summary>The user fills a checkpoint window (位置 and times) and presses one of its buttons.</summary>
        static void Pick(LinePointSet window, string position, string button)
        {
            ModuleHost.Find<TextBox>(window, t => t.Name == "tbxPosition").Text = position;
            ModuleHost.Find<C1.Silverlight.DateTimeEditors.C1TimeEditor>(window, t => t.Name == "tdStart").Value = TimeSpan.FromHours(8);
            ModuleHost.Find<C1.Silverlight.DateTimeEditors.C1TimeEditor>(window, t => t.Name == "tdEnd").Value = TimeSpan.FromHours(17);
            Click(window, button);
        }

        [Fact]
        public void CheckpointWithoutPositionStaysOpen()
        {
            Click(OpenToolbar("管线巡检"), "绘制线路");
            MessageBox.AnswerNext(MessageBoxResult.Cancel);     // 确认结束路径绘制? not yet
            Polyline route = new Polyline();
            route.Paths.Add(new PointCollection { new MapPoint(1100, 3100), new MapPoint(1300, 3100), new MapPoint(1300, 3300) });
            Assert.True(BaseToolBar.DrawObject.UserDraw(route));
            LinePointSet[] windows = OpenWindows.All.OfType<LinePointSet>().ToArray();     // one a vertex
            Pick(windows[0], "A", "继续拾取");
            Pick(windows[1], "", "继续拾取");
            Assert.Contains(windows[1], OpenWindows.All);
            Pick(windows[1], "B", "继续拾取");
            Assert.DoesNotContain(windows[1], OpenWindows.All);
            Pick(windows[2], "", "完成拾取");
            Assert.Contains(windows[2], OpenWindows.All);
            Pick(windows[2], "C", "完成拾取");
            LinePoints confirm = FindShown<LinePoints>(l => true);                // 确认路径到位点信息
            Assert.All(new[] { "A", "B", "C" }, p => Assert.NotNull(ModuleHost.Find<TextBox>(confirm, t => t.Text == p)));
        }

        #endregion

        #region Plan type wizard (巡检计划类型创建向导)

        /// <summary>The user picks a layer in the 设备类型 drop-down (its tree is rebuilt after each pick).</summary>
        static void PickLayer(string name)
        {
            LayerManage.LayerManager layers = (LayerManage.LayerManager)FindShown<C1.Silverlight.C1DropDown>(d => d.Name == "drpType").Content;
            ModuleHost.Find<C1.Silverlight.C1TreeViewItem>(layers, i => i.Header is LayerManage.ItemHeader && ((LayerManage.ItemHeader)i.Header).Text == name).UserClick();
            WaitUntil(() => FindShown<TextBlock>(t => t.Name == "txtSelection").Text == name, "layer " + name);
        }

        [Fact]
        public void NumericTypeNameBlocksNext()
        {
            new InitWizardDialog().InitCreateWizard();
            TextBox name = FindShown<TextBox>(t => t.Name == "TxtPlanTypeName");
            Button next = FindShown<Button>(b => b.Name == "_btnNext");
            name.Text = "a1";
            PickLayer("阀门");
            Assert.True(next.IsEnabled);
            name.Text = "1";
            Assert.Equal("计划类型名称不可为数字，请另取名称!", FindShown<TextBlock>(t => t.Name == "txtInputTip").Text);
            Assert.False(next.IsEnabled);
            PickLayer("消火栓");
            Assert.False(next.IsEnabled);
        }

        /// <summary>The create wizard's first page filled in (a point type on the layer), then Next.</summary>
        static void FirstStep(string typeName, string layer, bool feedback, bool groups)
        {
            new InitWizardDialog().InitCreateWizard();
            FindShown<TextBox>(t => t.Name == "TxtPlanTypeName").Text = typeName;
            PickLayer(layer);
            FindShown<CheckBox>(c => c.Name == "ChkNeedFeedback").IsChecked = feedback;
            FindShown<CheckBox>(c => c.Name == "ChkGroupFeedback").IsChecked = groups;
            Step(FindShown<Button>(b => b.Name == "_btnNext"));
        }

        /// <summary>Next, then the dispatcher runs once, as the next step shows after the layout pass.</summary>
        static void Step(Button next)
        {
            next.UserClick();
            RunQueued("next step");
        }

        [Fact]
        public void NextRunStartsWithoutTheLastRunsGroups()
        {
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            FirstStep("分组阀门" + suffix, "阀门", true, true);
            Button next = FindShown<Button>(b => b.Name == "_btnNext");
            Step(next);                                               // 详情 and event fields as preset
            FindShown<TextBox>(t => t.Name == "tbxGroupName").Text = "外观";
            Click(OpenWindows.All.Last(), "添加");
            Step(next);
            Step(next);                                               // no feedback fields
            Button execute = FindShown<Button>(b => b.Name == "BtnExcuteSQL");
            execute.UserClick();
            WaitUntil(() => execute.Visibility == Visibility.Collapsed, "wizard executed");
            Assert.StartsWith("新巡检类型名称：分组阀门", FindShown<TextBlock>(t => t.Name == "tbkResult").Text);
            ModuleHost.CloseAll();

            FirstStep("阀门" + suffix, "阀门", false, false);
            next = FindShown<Button>(b => b.Name == "_btnNext");
            Step(next);
            Assert.False(FindShown<TextBox>(t => t.Name == "tbxGroupName").IsEnabled);
            Assert.Equal("*您的计划已设置反馈不分组，请点击“下一步”继续.", FindShown<TextBlock>(t => t.Name == "txtInputTip").Text);
        }

        #endregion

        #region Inspector photo

        /// <summary>Whether the inspector detail shows the photo once the server has answered (it collapses the box otherwise).</summary>
        static bool PhotoShown()
        {
            C1.Silverlight.Imaging.C1Image photo = FindShown<C1.Silverlight.Imaging.C1Image>(i => i.Name == "photo");
            WaitUntil(() => photo.Source != null || photo.Width == 0, "photo asked for");
            return photo.Source != null;
        }

        [Fact]
        public void PhotoUploadedOnEditShowsInTheDetail()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(file, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3 });
            ViewManager vm = BaseToolBar.BaseViewManager;
            vm.OpenModalPopupBox(new PatrolMenManage(700, vm, BaseToolBar.DrawMap, new StackPanel()), "巡检员管理", false, PopupBoxEffect.FadeWhiteDown);
            C1.Silverlight.DataGrid.C1DataGrid grid = FindShown<C1.Silverlight.DataGrid.C1DataGrid>(g => g.Name == "_dataGrid");
            Func<C1.Silverlight.DataGrid.DataGridRow> wang = () => grid.Rows.FirstOrDefault(r => ((Model.PatrolMenMod)r.DataItem).PTMen_Name == "王五");
            WaitUntil(() => wang() != null, "inspectors listed");
            Click(wang().GetCellPresenter(grid.Columns[6]), "编辑");
            PatrolMenAddandEdit edit = FindShown<PatrolMenAddandEdit>(e => true);
            OpenFileDialog.ChooseNext(file);
            Click(edit, "btChooseFile");
            Click(edit, "btnUpload");
            Button choose = ModuleHost.Find<Button>(edit, b => b.Name == "btChooseFile");
            WaitUntil(() => ((System.Windows.Media.SolidColorBrush)choose.Foreground).Color == System.Windows.Media.Colors.Green, "photo posted");
            Click(edit, "btnSubInfo");
            WaitUntil(() => FindShown<PatrolMenAddandEdit>(e => true) == null, "edit done");
            File.Delete(file);

            WaitUntil(() => wang() != null, "inspectors listed again");
            Click(wang().GetCellPresenter(grid.Columns[0]), "王五");
            Assert.True(PhotoShown());
            ModuleHost.CloseAll();

            // The same detail from 王五's marker on the map (信息).
            TraceManager.patrolmen = null;
            vm.OpenModalPopupBox1(new TraceManager(vm), "巡检监控", false, PopupBoxEffect.FadeWhiteDown, 300, 80);
            FindShown<Image>(i => i.Name == "imgShowMen").UserClick();
            WaitUntil(() => Session.CanvasPatrolmen.Children.OfType<PatrolMen>().Any(m => m.thisMan.PTMen_Name == "王五"), "markers");
            Button info = ModuleHost.Find<Button>(Session.CanvasPatrolmen.Children.OfType<PatrolMen>().First(m => m.thisMan.PTMen_Name == "王五"), b => b.Name == "InfoBtn");
            info.Visibility = Visibility.Visible;           // as the pointer entering the marker shows it
            info.UserClick();
            Assert.True(PhotoShown());
            TraceManager.patrolmen.Close();
        }

        #endregion
    }
}
